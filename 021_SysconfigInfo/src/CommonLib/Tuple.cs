/*
 * A two-item holder with read-write Item1 and Item2; outside code gets instances only through the
 * static Create, because the constructor is protected.
 */
using System;

namespace CommonLib
{
    public class Tuple<T1,T2>
    {
        protected T1 _item1;
        protected T2 _item2;

        public T1 Item1
        {
            get { return _item1; }
            set { _item1 = value; }
        }

        public T2 Item2
        {
            get { return _item2; }
            set { _item2 = value; }
        }

        /// <summary>
        /// Protected, so callers outside the type and its subclasses must go through Create, while
        /// subclasses can still call it as their base constructor.
        /// </summary>
        protected Tuple(T1 item1, T2 item2)
        {
            _item1 = item1;
            _item2 = item2;
        }

        public static Tuple<T1,T2> Create(T1 item1, T2 item2)
        {
            Tuple<T1, T2> tu = new Tuple<T1, T2>(item1, item2);

            return tu;
        }
    }
}
