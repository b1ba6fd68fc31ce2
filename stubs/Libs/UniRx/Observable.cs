// Stand-in for UniRx (not on this machine): Observable.Timer fires once on the frame step after its time; Subscribe with an action.
using System;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<long> Timer(TimeSpan dueTime) => new TimerObservable((float)dueTime.TotalSeconds);

        private class TimerObservable : IObservable<long>
        {
            private readonly float m_seconds;

            public TimerObservable(float seconds) { m_seconds = seconds; }

            public IDisposable Subscribe(IObserver<long> observer)
            {
                var d = new Subscription();
                UnityEngine.Timer.After(m_seconds, () =>
                {
                    observer.OnNext(0L);
                    observer.OnCompleted();
                }, d);
                return d;
            }
        }

        private class Subscription : IDisposable
        {
            public void Dispose() { UnityEngine.Timer.Cancel(this, null); }
        }
    }

    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext) => source.Subscribe(new ActionObserver<T>(onNext));

        private class ActionObserver<T> : IObserver<T>
        {
            private readonly Action<T> m_onNext;
            public ActionObserver(Action<T> onNext) { m_onNext = onNext; }
            public void OnNext(T value) { m_onNext(value); }
            public void OnError(Exception error) { throw error; }
            public void OnCompleted() { }
        }
    }
}
