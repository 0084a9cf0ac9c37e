/*
 * Presents a read-only list of RecentDocumentAction items of type T that reports its changes. It
 * keeps three items, _open, _openReadOnly and _remove, in fields that back the Open, OpenReadOnly
 * and Remove properties. Items are looked up by string key, or internally by a char pointer, and a
 * nested KeyedCollection keyed by string is kept in _collection. The change events use the m_
 * delegate fields, with raise_ helpers to fire them. Add, Clear and Iterate are explicit interface
 * implementations, reachable only through IRecentDocumentActionCollection.
 */
using Solvania.Renvevel.Customization;
using Solvania.Renvevel.Runtime;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Solvania.Renvevel.Internal
{
	public sealed partial class RecentDocumentActionCollection<T> : ReadOnlyCollection<T>, IRecentDocumentActionCollection, INotifyCollectionChanged, INotifyPropertyChanged
		where T : RecentDocumentAction, new()
	{
		#region Fields

		readonly Collection _collection;
		T _open;
		T _openReadOnly;
		T _remove;
		NotifyCollectionChangedEventHandler m_CollectionChanged;
		PropertyChangedEventHandler m_PropertyChanged;

		#endregion

		#region Indexer

		internal unsafe T this[char* key]
		{
            // This indexer is internal and takes a char pointer, so callers need an unsafe context
            // and the pointer must stay valid for the whole call.
            get
            {
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public T this[string key]
		{
			// Unlike the inherited integer indexer of ReadOnlyCollection, this one takes a string
			// key and returns T.
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public T Remove
		{
			// Remove is a property that returns an item, not a method that deletes one.
			// ReadOnlyCollection implements ICollection<T>.Remove explicitly, so this public name
			// hides nothing.
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public T OpenReadOnly
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public T Open
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		
      }
    #endregion

    #region PropertyChanged

    public event PropertyChangedEventHandler
        PropertyChanged
		{
			add
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			remove
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		protected void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The helper is protected in a sealed class, so in effect only this class can call it.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion

        #region CollectionChanged

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			remove
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		protected void raise_CollectionChanged(object value0, NotifyCollectionChangedEventArgs value1)
        {
			// Like raise_PropertyChanged, this helper is protected in a sealed class, so only this
			// class reaches it.
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion

        #region IRecentDocumentActionCollection

        RecentDocumentAction IRecentDocumentActionCollection.Add(string id)
		{
			// Add returns the base RecentDocumentAction rather than T. As an explicit interface
			// member it cannot be called on a variable typed as this class.
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		void IRecentDocumentActionCollection.Clear()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		void IRecentDocumentActionCollection.Iterate()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		#endregion

		#region Embeded Classes

		[System.Reflection.DefaultMember("Item")]
		sealed class Collection : KeyedCollection<string, T>
		{
			/// <summary>
			/// KeyedCollection calls this for each inserted item to get its key. Inserting two
			/// items with the same key throws ArgumentException, and an item whose key is null is
			/// kept out of the lookup dictionary. The DefaultMember("Item") attribute on this class
			/// names its indexer as the default member for reflection and late-bound callers.
			/// </summary>
			protected sealed override string GetKeyForItem(T item)
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}

			public T TryGet(string key)
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}

			/// <summary>
			/// With no comparer supplied, KeyedCollection compares keys with the default string
			/// equality, which is ordinal and case-sensitive, so keys that differ only in case are
			/// kept as separate entries.
			/// </summary>
			public Collection()
			{
			}
		}

		#endregion
	}
}
