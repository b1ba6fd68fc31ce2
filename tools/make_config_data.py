#!/usr/bin/env python3
"""Writes assets/data/<Table>.bin, the binary config tables that ConfigXMgr.load reads.

Every table that a load in src/ names (LoadBytesConfig("data/X.bin")) gets a file. A table with a
source in tools/config_data/<Table>.json gets its rows; every other table holds 0 rows.

File layout (what the loads read): Int32 row count, then per row an Int32 byte length and the row's
bytes in the order of ConfigXVO.readFromBytes. Field types in the sources:
  int (Int32), bool (1 byte), string (Int16 byte length + UTF-8), list<int> and list<string>
  (Int16 count + items), list<list<int>> (Int16 count + per item Int16 count + Int32s).
A row leaves out fields that stay 0 / "" / empty. Output is deterministic (sorted names, fixed
row order). Run from anywhere: python3 tools/make_config_data.py
"""
import glob
import json
import os
import re
import struct

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
SRC = os.path.join(ROOT, "src")
SOURCES = os.path.join(ROOT, "tools", "config_data")
OUT = os.path.join(ROOT, "assets", "data")


def table_names():
    names = set()
    for path in glob.glob(os.path.join(SRC, "**", "*.cs"), recursive=True):
        with open(path, encoding="utf-8-sig", errors="replace") as f:
            names.update(re.findall(r'LoadBytesConfig\s*\(\s*"data/(\w+)\.bin"', f.read()))
    return sorted(names)


def enc(kind, value):
    if kind == "int":
        return struct.pack("<i", value or 0)
    if kind == "bool":
        return struct.pack("<?", bool(value))
    if kind == "string":
        b = (value or "").encode("utf-8")
        return struct.pack("<h", len(b)) + b
    if kind.startswith("list<") and kind.endswith(">"):
        inner = kind[5:-1]
        items = value or []
        return struct.pack("<h", len(items)) + b"".join(enc(inner, v) for v in items)
    raise ValueError("unknown field type " + kind)


def table_bytes(source):
    fields = source["fields"]
    known = {name for name, _ in fields}
    out = [struct.pack("<i", len(source["rows"]))]
    for row in source["rows"]:
        unknown = set(row) - known
        if unknown:
            raise ValueError("unknown fields %s" % sorted(unknown))
        body = b"".join(enc(kind, row.get(name)) for name, kind in fields)
        out.append(struct.pack("<i", len(body)) + body)
    return b"".join(out)


def main():
    os.makedirs(OUT, exist_ok=True)
    for old in glob.glob(os.path.join(OUT, "*.bin")):
        os.remove(old)
    names = table_names()
    filled = 0
    for name in names:
        src = os.path.join(SOURCES, name + ".json")
        if os.path.exists(src):
            with open(src, encoding="utf-8") as f:
                data = table_bytes(json.load(f))
            filled += 1
        else:
            data = struct.pack("<i", 0)
        with open(os.path.join(OUT, name + ".bin"), "wb") as f:
            f.write(data)
    extra = set(os.path.splitext(os.path.basename(p))[0] for p in glob.glob(os.path.join(SOURCES, "*.json"))) - set(names)
    if extra:
        raise SystemExit("sources for tables no load reads: %s" % sorted(extra))
    print("wrote %d tables to assets/data (%d with rows)" % (len(names), filled))


if __name__ == "__main__":
    main()
