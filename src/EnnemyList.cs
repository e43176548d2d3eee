/*
 * A list of enemies that also keeps a second list holding only the ChargedEnnemy instances, so
 * callers can reach them through ChargedEnnemies without scanning. Add, Remove and Clear update
 * both lists, while lookups, Count, indexing and enumeration read only the main list. Insertion at
 * an index and assignment through the indexer throw, so items can enter only through Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;

    public class EnnemyList : IList<Ennemy>
    {
        private List<Ennemy> m_EnnemyList;
        private List<ChargedEnnemy> m_ChargedEnnemyList;

        public EnnemyList()
        {
            this.m_EnnemyList = new List<Ennemy>();
            this.m_ChargedEnnemyList = new List<ChargedEnnemy>();
        }

        /// <summary>
        /// Returns the inner list itself, not a copy. Changes made through it are not reflected in
        /// the main list.
        /// </summary>
        public List<ChargedEnnemy> ChargedEnnemies
        {
            get
            {
                return m_ChargedEnnemyList;
            }
        }

        #region ICollection<Ennemy> Members

        public void Add(Ennemy item)
        {
            this.m_EnnemyList.Add(item);

            // IsInstanceOfType also matches subclasses of ChargedEnnemy.
            if (typeof(ChargedEnnemy).IsInstanceOfType(item))
                this.m_ChargedEnnemyList.Add((ChargedEnnemy)item);
        }

        public void Clear()
        {
            this.m_EnnemyList.Clear();
            this.m_ChargedEnnemyList.Clear();
        }

        public bool Contains(Ennemy item)
        {
            return this.m_EnnemyList.Contains(item);
        }

        public void CopyTo(Ennemy[] array, int arrayIndex)
        {
            this.m_EnnemyList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.m_EnnemyList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(Ennemy item)
        {
            // The returned value reports only the main list's removal.
            bool result = this.m_EnnemyList.Remove(item);

            if (typeof(ChargedEnnemy).IsInstanceOfType(item))
                this.m_ChargedEnnemyList.Remove((ChargedEnnemy)item);

            return result;
        }

        #endregion

        #region IEnumerable<Ennemy> Members

        /// <summary>
        /// Enumerates the main list directly, so adding or removing during a foreach throws, as
        /// with List&lt;T&gt;.
        /// </summary>
        public IEnumerator<Ennemy> GetEnumerator()
        {
            return this.m_EnnemyList.GetEnumerator();
        }

        #endregion

        #region IList<Ennemy> Members

        public int IndexOf(Ennemy item)
        {
            return this.m_EnnemyList.IndexOf(item);
        }

        public void Insert(int index, Ennemy item)
        {
            throw new Exception("PAS SUPPORTER CRISS !");
        }

        public Ennemy this[int index]
        {
            get
            {
                return this.m_EnnemyList[index];
            }
            set
            {
                throw new Exception("PAS SUPPORTER CRISS !");
            }
        }

        public void RemoveAt(int index)
        {
            this.m_EnnemyList.RemoveAt(index);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_EnnemyList.GetEnumerator();
        }

        #endregion
    }
