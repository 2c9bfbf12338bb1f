using System;
using System.Collections;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// An object with a key, held by a keyed collection.
	/// </summary>
	public class KeyedObjectBase
	{
		private string key = null;
		private KeyedObjectCollectionBase primaryCollection = null;

		/// <summary>
		/// Gets or sets the key of the object.
		/// </summary>
		public virtual string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		/// <summary>
		/// Gets the collection that holds the object.
		/// </summary>
		public KeyedObjectCollectionBase PrimaryCollection
		{
			get { return this.primaryCollection; }
			internal set { this.primaryCollection = value; }
		}
	}

	/// <summary>
	/// A collection of keyed objects that tells each item which collection holds it.
	/// </summary>
	public abstract class KeyedObjectCollectionBase : ICollection
	{
		private ArrayList innerList = new ArrayList();

		/// <summary>
		/// Gets whether the collection is read-only.
		/// </summary>
		public abstract bool IsReadOnly { get; }

		/// <summary>
		/// Gets the number of items.
		/// </summary>
		public int Count
		{
			get { return this.innerList.Count; }
		}

		/// <summary>
		/// Returns the position of the item, or -1.
		/// </summary>
		public int IndexOf( object item )
		{
			return this.innerList.IndexOf( item );
		}

		/// <summary>
		/// Gets the items as a list.
		/// </summary>
		protected IList List
		{
			get { return this.innerList; }
		}

		/// <summary>
		/// Gets the items.
		/// </summary>
		protected ArrayList InnerList
		{
			get { return this.innerList; }
		}

		/// <summary>
		/// Adds an item and returns its index.
		/// </summary>
		protected int InternalAdd( KeyedObjectBase item )
		{
			item.PrimaryCollection = this;
			return this.innerList.Add( item );
		}

		/// <summary>
		/// Inserts an item at the index.
		/// </summary>
		protected void InternalInsert( int index, KeyedObjectBase item )
		{
			item.PrimaryCollection = this;
			this.innerList.Insert( index, item );
		}

		/// <summary>
		/// Removes an item.
		/// </summary>
		protected void InternalRemove( KeyedObjectBase item )
		{
			this.innerList.Remove( item );
			item.PrimaryCollection = null;
		}

		/// <summary>
		/// Removes the item at the index.
		/// </summary>
		protected void InternalRemoveAt( int index )
		{
			this.InternalRemove( (KeyedObjectBase)this.innerList[index] );
		}

		/// <summary>
		/// Removes every item.
		/// </summary>
		protected void InternalClear()
		{
			foreach ( KeyedObjectBase item in this.innerList )
				item.PrimaryCollection = null;
			this.innerList.Clear();
		}

		#region ICollection Members

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this.innerList.SyncRoot; }
		}

		void ICollection.CopyTo( Array array, int index )
		{
			this.innerList.CopyTo( array, index );
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.innerList.GetEnumerator();
		}

		#endregion ICollection Members
	}
}
