using System;
using System.Collections.Generic;
using System.Reflection;

namespace TalreTo
{
    /// <summary>
    /// Items indexed by the value of one of their properties. A key can hold several items, in the
    /// order they were added; an unknown or null key gives an empty list.
    /// </summary>
    public class AList<T, K>
    {
        private readonly PropertyInfo ozellik;
        private readonly Dictionary<K, List<T>> liste = new Dictionary<K, List<T>>();

        public AList(string propertyName)
        {
            ozellik = typeof(T).GetProperty(propertyName);
        }

        public int Count { get; private set; }

        public void Add(T item)
        {
            object deger = ozellik.GetValue(item, null);
            if (deger == null)
            {
                return;
            }
            K anahtar = (K)Convert.ChangeType(deger, typeof(K));
            List<T> grup;
            if (!liste.TryGetValue(anahtar, out grup))
            {
                grup = new List<T>();
                liste.Add(anahtar, grup);
            }
            grup.Add(item);
            Count++;
        }

        public List<T> this[K key]
        {
            get
            {
                List<T> grup;
                if (key == null || !liste.TryGetValue(key, out grup))
                {
                    return new List<T>();
                }
                return grup;
            }
        }
    }
}
