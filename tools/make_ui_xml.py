#!/usr/bin/env python3
"""Writes assets/ui/<Package>.xml (the FairyGUI package descriptions) from the generated UI_ bindings.

Run from anywhere: python3 tools/make_ui_xml.py
Each UI_ class becomes a component (id from its URL, name from CreateInstance), with its controllers,
transitions and children in index order (type from the cast in ConstructFromXML, unbound gaps as graphs).
The screens add what the bindings don't show: controller pages they select (numbers, names, (int)Enum.X),
list items they cast, nested components they cast a child to, children they look up by name (a list's
named items go in a component of its own that extends list), and the packages and objects they create
by name. The small tables below add what the code sets where the script can't follow it.
"""
import glob, hashlib, os, re
from xml.sax.saxutils import quoteattr

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
SRC = os.path.join(ROOT, 'src')
KIND = {'GButton': 'button', 'GTextField': 'text', 'GRichTextField': 'richtext', 'GTextInput': 'inputtext',
        'GList': 'list', 'GLoader': 'loader', 'GLoader3D': 'loader3d', 'GImage': 'image', 'GGraph': 'graph',
        'GGroup': 'group', 'GMovieClip': 'movieclip', 'GLabel': 'label', 'GProgressBar': 'progressbar',
        'GSlider': 'slider', 'GComboBox': 'combobox', 'GTree': 'tree', 'GComponent': 'component',
        'GScrollBar': 'scrollbar'}
AS = {'asButton': 'button', 'asTextField': 'text', 'asRichTextField': 'richtext', 'asTextInput': 'inputtext',
      'asList': 'list', 'asLoader': 'loader', 'asLoader3D': 'loader3d', 'asImage': 'image', 'asGraph': 'graph',
      'asGroup': 'group', 'asMovieClip': 'movieclip', 'asLabel': 'label', 'asProgress': 'progressbar',
      'asSlider': 'slider', 'asComboBox': 'combobox', 'asTree': 'tree', 'asCom': 'component'}
COMPS = ('component', 'button', 'label', 'progressbar', 'slider', 'combobox')
BIND = re.compile(r'(?:this\.)?(m_\w+)\s*=\s*\(?\s*(?:\(\s*([\w.]+)\s*\))?\s*\(?\s*(?:this\.)?Get(ChildAt|ControllerAt|TransitionAt)\s*\(\s*(\d+)\s*\)')
CHAIN = r'((?:this\.)?[A-Za-z_]\w*(?:\.m_\w+)+)'
UI_T = r'((?:UI_\w+\.)?UI_\w+)'
# What the code sets where the script can't follow it: controller pages by controller name, list items by
# (class, list), and the children of a label that the code reaches by index.
PAGES = {'enementCon': 4}  # the element slots (earth, water, fire, wind): 0..3 from an index or a type
ITEMS = {('UI_UISoulBattleMainWindow', 'list_progress'): 'UI_ComBattleProgress',
         ('UI_UISoulBattleMainWindow', 'list_report'): 'UI_ComTipsItem'}
LABELS = {('UI_ItemBagPanel', 'itemDes'): {'title': ('richtext', None)}}  # GetChildAt(0): the title
# Buttons that the code looks up by a name it builds (string.Format), by class: names, their controllers.
BUILT = {'UI_WorldPageView': (['n%d' % i for i in list(range(1, 15)) + list(range(101, 105))], ['isShowOccupy'])}


class Comp:
    def __init__(self, ns, cls, base, pkg=None, name=None, url=None):
        self.ns, self.cls, self.base, self.pkg, self.name, self.url = ns, cls, base.split('.')[-1], pkg, name, url
        self.fields, self.ctrls, self.trans, self.kids, self.pages = {}, {}, {}, {}, {}  # kids: i -> [name, kind, src, item]

    def add_kid(self, name, kind, src=None):
        if name not in [k[0] for k in self.kids.values()]:
            self.kids[max(list(self.kids) + [-1]) + 1] = [name, kind, src, None]


def read(f):
    return open(f, encoding='utf-8-sig').read()


def parse():
    """(namespace, class) -> Comp for every generated UI_ class."""
    comps, parts = {}, {}
    out = set(re.findall(r'<Compile Remove="([^"*]+)"', read(os.path.join(SRC, 'Game.csproj'))))
    for f in sorted(glob.glob(os.path.join(SRC, 'UI_*', '**', '*.cs'), recursive=True)):
        text = read(f)
        m = re.search(r'^namespace\s+(\w+)', text, re.M)
        ns = m.group(1) if m else ''
        for part in re.split(r'(?=\bpublic\s+(?:partial\s+)?class\s)', text):
            m = re.match(r'public\s+(?:partial\s+)?class\s+(\w+)\s*:\s*([\w.]+)', part)
            u = re.search(r'URL\s*=\s*"(ui://\w+)"', part)
            if not m or not u:
                continue
            n = re.search(r'CreateObject\s*\(\s*"(\w+)"\s*,\s*"([^"]+)"', part)
            c = Comp(ns, m.group(1), m.group(2), *(n.groups() if n else (ns, m.group(1)[3:])), url=u.group(1))
            c.fields = dict((b, a.split('.')[-1] if a.startswith('FairyGUI.') else a)
                            for a, b in re.findall(r'public\s+([\w.]+)\s+(m_\w+)\s*;', part))
            for fld, cast, what, i in BIND.findall(part):
                i = int(i)
                if what == 'ControllerAt':
                    c.ctrls[i] = fld[2:]
                elif what == 'TransitionAt':
                    c.trans[i] = fld[2:]
                else:
                    c.kids[i] = [fld[2:], cast or c.fields.get(fld, 'GComponent'), None, None]
            parts.setdefault((ns, c.cls), []).append((os.path.relpath(f, SRC) in out, c))
    for key, cs in parts.items():  # a class in two files (X.cs and X.2.cs): the parts that Game.csproj builds
        cs = [c for o, c in cs if not o] or [c for o, c in cs]
        comps[key] = cs[0]
        for c in cs[1:]:
            for a in ('fields', 'ctrls', 'trans', 'kids'):
                for i, v in getattr(c, a).items():
                    getattr(cs[0], a).setdefault(i, v)
    return comps


def resolve(comps, ns, t, usings=()):
    """The Comp that a type name names, seen from namespace ns (and a file's usings)."""
    t = t.replace('global::', '')
    if '.' in t:
        return comps.get(tuple(t.split('.')[-2:]))
    hits = [c for k, c in comps.items() if k[1] == t]
    hits.sort(key=lambda c: (c.ns != ns, c.ns not in usings, c.ns != ''))
    return hits[0] if hits and (len(hits) == 1 or hits[0].ns == ns or hits[0].ns in usings) else None


def main():
    comps = parse()
    for c in comps.values():
        for k in c.kids.values():
            sub = resolve(comps, c.ns, k[1]) if k[1].split('.')[-1].startswith('UI_') else None
            k[1], k[2] = (KIND.get(sub.base, 'component'), sub.url) if sub else (KIND.get(k[1].split('.')[-1], 'component'), None)
    byurl = {c.url: c for c in comps.values()}
    lookups = {}  # (comp, child name) -> {name looked up in it: (kind, src)}
    texts = [read(f) for f in glob.glob(os.path.join(SRC, '**', '*.cs'), recursive=True)]
    enums = {}  # 'Enum.Member' -> value, for pages selected as (int)Enum.Member
    for name, body in re.findall(r'\benum\s+(\w+)[^{;]*\{([^}]*)\}', '\n'.join(texts)):
        v = -1
        for item in re.sub(r'//[^\n]*|/\*.*?\*/', '', body, flags=re.S).split(','):
            m = re.match(r'\s*(?:\[[^\]]*\]\s*)?(\w+)\s*(?:=\s*(-?\d+))?\s*$', item)
            if not m:
                break
            v = int(m.group(2)) if m.group(2) else v + 1
            enums[name + '.' + m.group(1)] = v
    named = set()  # (pkg, name) of the objects that the code creates by name

    def kid(c, fld):
        return next((k for k in c.kids.values() if k[0] == fld[2:]), None)

    def scan(pattern, text):
        return [m.groups('') + (m.start(),) for m in re.finditer(pattern, text)]

    def walk(vars_, chain, usings, at):
        """Comp and last field of var.m_a.m_b at text position at, or None (a name declared more than once in a
        file: the nearest declaration before it that fits, else one after)."""
        parts = chain.replace('this.', '').split('.')
        owners = [x for x in comps.values() if parts[1] in x.fields]
        decls = sorted(vars_.get(parts[0], []), key=lambda d: (d[0] > at, -d[0] if d[0] <= at else d[0]))
        for c in [d[1] for d in decls] or [owners[0] if len(owners) == 1 else None]:
            for p in parts[1:-1]:
                if c is None or p not in c.fields:
                    c = None
                    break
                c = resolve(comps, c.ns, c.fields[p]) or (byurl.get((kid(c, p) or [0, 0, None])[2]))
            if c is not None and parts[-1] in c.fields:
                return c, parts[-1]
        return None

    for text in texts:
        usings = re.findall(r'^\s*using\s+(UI_\w+)\s*;', text, re.M)
        m = re.search(r'^namespace\s+(\w+)', text, re.M)
        ns = m.group(1) if m else ''
        vars_ = {}
        for t, v, at in scan(r'\b((?:UI_\w+\.)?UI_\w+)\s+(\w+)\s*(?=[;=,)])', text) + \
                [(b, a, at) for a, b, at in scan(r'\bvar\s+(\w+)\s*=\s*[^;]*?(?:\bas\s+|\(\s*)((?:UI_\w+\.)?UI_\w+)\b', text)]:
            c = resolve(comps, ns, t, usings)
            if c:
                vars_.setdefault(v, []).append((at, c))
        for p, n in re.findall(r'(?:CreateObject|Add\w*Layer)\s*\(\s*"(\w+)"\s*,\s*"([^"]+)"', text):
            named.add((p, n))
        pk = re.search(r'\bPackage\s*(?:=>|\{\s*get\s*\{\s*return)\s*[^;]*?(UI_[A-Za-z]+)', text)
        nm = re.search(r'\bstring\s+name\s*(?:=>|\{\s*get\s*\{\s*return)\s*(?:nameof\()?"?(\w+)', text)
        cond = re.search(r'^#if\s+\w+', text, re.M)  # a screen left out of the build by a symbol
        if pk and nm and nm.group(1) != 'GetType' and not (cond and cond.start() < text.find(' class ')):
            named.add((pk.group(1), nm.group(1)))
        for chain, what, v, at in scan(CHAIN + r'\s*\.\s*(selectedIndex|SetSelectedIndex|selectedPage|SetSelectedPage)\s*(?:=|==|!=|\()\s*("\w+"|\d+|\(int\)\s*[\w.]+)', text):
            r = walk(vars_, chain, usings, at)
            v = int(v) if v.isdigit() else enums.get('.'.join(v[5:].strip().split('.')[-2:])) if v[0] == '(' else v.strip('"')
            if r and r[1][2:] in r[0].ctrls.values() and v is not None:
                r[0].pages.setdefault(r[1][2:], set()).add(v)
        for chain, fn, at in scan(CHAIN + r'\s*\.\s*itemRenderer\s*=\s*(?:new\s+ListItemRenderer\s*\(\s*)?(\w+)', text):
            r = walk(vars_, chain, usings, at)
            body = re.search(r'\b' + fn + r'\s*\(\s*int\s+\w+\s*,\s*(?:FairyGUI\.)?GObject\s+(\w+)\s*\)\s*\{(.{0,600})', text, re.S)
            cast = body and re.search(r'\(\s*((?:UI_\w+\.)?UI_\w+)\s*\)\s*' + body.group(1) + r'\b|\b' + body.group(1) + r'\s+as\s+((?:UI_\w+\.)?UI_\w+)', body.group(2))
            item = cast and resolve(comps, ns, cast.group(1) or cast.group(2), usings)
            if r and item and kid(*r) and kid(*r)[1] == 'list':
                kid(*r)[3] = item.url
        for var, cast, chain, name, as1, as2, at in scan(r'(?:\b(\w+)\s*=\s*)?(?:\(\s*((?:FairyGUI\.)?G\w+|(?:UI_\w+\.)?UI_\w+)\s*\)\s*)?' + CHAIN + r'(?:\s+as\s+[\w.]+\s*\))?\s*(?:\.\s*asCom\s*)?\.\s*GetChild\s*\(\s*"(\w+)"\s*\)(?:\s*\.\s*(as\w+)|\s*\)?\s+as\s+(?:FairyGUI\.)?([\w.]+))?', text):
            r = walk(vars_, chain, usings, at)
            if r and kid(*r) and kid(*r)[1] in COMPS + ('list',):
                later = var and re.search(r'\b' + var + r'\s+as\s+' + UI_T + r'|\(\s*' + UI_T + r'\s*\)\s*' + var + r'\b', text)
                sub = resolve(comps, ns, cast or as2 or (later and (later.group(1) or later.group(2))) or '-', usings)
                got = (KIND.get(sub.base, 'component'), sub.url) if sub else (AS.get(as1) or KIND.get(as2 or cast.split('.')[-1], 'component'), None)
                names = lookups.setdefault((r[0], kid(*r)[0]), {})
                if name not in names or names[name][1] is None and (got[1] or names[name][0] == 'component'):
                    names[name] = got
        for v, what, name in re.findall(r'\b(\w+)\s*\.\s*Get(Child|Controller)\s*\(\s*"(\w+)"\s*\)', text):
            c = (vars_.get(v) or [(0, None)])[-1][1]
            if c and what == 'Child':
                c.add_kid(name, 'component')
            elif c and name not in c.ctrls.values():
                c.ctrls[max(list(c.ctrls) + [-1]) + 1] = name
        for chain, t, at in scan(r'\(\s*' + CHAIN + r'\s+as\s+((?:UI_\w+\.)?UI_\w+)\s*\)', text) + \
                [(b, a, at) for a, b, at in scan(r'\(\s*((?:UI_\w+\.)?UI_\w+)\s*\)\s*' + CHAIN + r'\b(?!\s*\.)', text)] + \
                scan(CHAIN + r'\s*\.\s*As\s*<\s*((?:UI_\w+\.)?UI_\w+)\s*>', text):
            r, sub = walk(vars_, chain, usings, at), resolve(comps, ns, t, usings)
            k = r and kid(*r)
            if k and sub and k[2] is None and k[1] in COMPS and sub is not r[0]:
                k[1], k[2] = KIND.get(sub.base, 'component'), sub.url
    for (cls, fld), names in LABELS.items():
        c = next(x for x in comps.values() if x.cls == cls)
        lookups.setdefault((c, fld), {}).update(names)
    for cls, (names, ctrls) in BUILT.items():
        c = next(x for x in comps.values() if x.cls == cls)
        sub = Comp(c.ns, cls + '_built', 'GButton', c.pkg, c.name + '_built', c.url[:13] + 'x' + hashlib.md5(cls.encode()).hexdigest()[:5])
        sub.ctrls = dict(enumerate(ctrls))
        comps[(c.ns, sub.cls)] = byurl[sub.url] = sub
        for n in names:  # a name that an unbound gap would get takes the gap's place
            i = int(n[1:])
            if i not in c.kids and i < max(c.kids):
                c.kids[i] = [n, 'button', sub.url, None]
            else:
                c.add_kid(n, 'button', sub.url)
    for (cls, fld), item in ITEMS.items():
        c = next(x for x in comps.values() if x.cls == cls)
        kid(c, 'm_' + fld)[3] = resolve(comps, c.ns, item).url
    # Children looked up by name: in the nested component, or in one that has them all, or in a new one.
    for (c, fld), names in lookups.items():
        k = kid(c, 'm_' + fld)
        sub = byurl.get(k[2])
        if sub is None:
            fits = [x for x in comps.values() if x is not c and all(any(y[0] == n and g in (('component', None), tuple(y[1:3]))
                    for y in x.kids.values()) for n, g in names.items())
                    and KIND.get(x.base, 'component') == k[1]]
            fits.sort(key=lambda x: (x.pkg != c.pkg, x.pkg != 'UI_Public', len(x.kids)))
            base = next(t for t, kind in KIND.items() if kind == k[1])
            sub = fits[0] if fits else Comp(c.ns, c.cls + '_' + fld, base, c.pkg, c.name + '_' + fld)
            if sub.url is None:
                sub.url = c.url[:13] + 'x' + hashlib.md5(sub.name.encode()).hexdigest()[:5]
                comps[(c.ns, sub.cls)] = byurl[sub.url] = sub
            k[2] = sub.url
        for name, (kind, src) in names.items():
            sub.add_kid(name, kind, src)
    pkgs = {}
    for c in comps.values():
        pkgs.setdefault(c.pkg, []).append(c)
    # Packages bound, depended on or added by name, and objects created by name, that no class holds.
    for text in texts:
        for p in re.findall(r'\b(UI_\w+)\.UI_\w+Binder\.BindAll|(?:Add|AddPackage)\s*\(\s*"(UI_[A-Za-z]+)"|\bPackageName\.(UI_\w+)', text):
            pkgs.setdefault(''.join(p), [])
    for p, n in sorted(named):
        if not any(c.name == n for c in pkgs.get(p, [])):
            pid = pkgs[p][0].url[5:13] if pkgs.get(p) else hashlib.md5(p.encode()).hexdigest()[:8]
            pkgs.setdefault(p, []).append(Comp('', n, 'GComponent', p, n, 'ui://' + pid + 'x' + hashlib.md5(n.encode()).hexdigest()[:5]))
    out = os.path.join(ROOT, 'assets', 'ui')
    os.makedirs(out, exist_ok=True)
    for pkg, cs in sorted(pkgs.items()):
        pid = cs[0].url[5:13] if cs else hashlib.md5(pkg.encode()).hexdigest()[:8]
        lines = ['<package name=%s id=%s>' % (quoteattr(pkg), quoteattr(pid))]
        for c in sorted(cs, key=lambda c: c.url):
            lines.append('  <component id=%s name=%s extends=%s>' % (
                quoteattr(c.url[13:]), quoteattr(c.name), quoteattr(KIND.get(c.base, 'component'))))
            for i in range(max(list(c.ctrls) + [-1]) + 1):
                n = c.ctrls.get(i, 'c%d' % i)
                got = c.pages.get(n, set())
                count = max([p + 1 for p in got if isinstance(p, int)] + [2, PAGES.get(n, 0)])
                pages = [str(j) for j in range(count)]
                pages += sorted(p for p in got if isinstance(p, str) and p not in pages)
                lines.append('    <controller name=%s pages=%s />' % (quoteattr(n), quoteattr(','.join(pages))))
            for i in range(max(list(c.kids) + [-1]) + 1):
                name, kind, src, item = c.kids.get(i, ['n%d' % i, 'graph', None, None])
                a = (' src=%s' % quoteattr(src) if src else '') + (' defaultItem=%s' % quoteattr(item) if item else '')
                lines.append('    <child name=%s type=%s%s />' % (quoteattr(name), quoteattr(kind), a))
            for i in range(max(list(c.trans) + [-1]) + 1):
                lines.append('    <transition name=%s />' % quoteattr(c.trans.get(i, 't%d' % i)))
            lines.append('  </component>')
        lines.append('</package>')
        with open(os.path.join(out, pkg + '.xml'), 'w', encoding='utf-8') as w:
            w.write('\n'.join(lines) + '\n')
    print('%d packages, %d components' % (len(pkgs), sum(len(v) for v in pkgs.values())))


if __name__ == '__main__':
    main()
