// Stand-in for WebComponentBase of the outside shared library, written
// from its callers in src/: a view-state-backed component base with designer transaction support.
using System;
using System.Collections;
using System.Web.UI;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Base of the grid's components: keeps their values in a StateBag and saves, loads and tracks it.
	/// </summary>
	public class WebComponentBase : IStateManager
	{
		private StateBag viewState = null;
		private bool isTrackingViewState = false;
		private Hashtable backup = null;

		#region View state

		/// <summary>
		/// The values of the component, created on first use; it tracks when the component tracks.
		/// </summary>
		protected StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					this.viewState = new StateBag( false );
					if ( this.isTrackingViewState )
						((IStateManager)this.viewState).TrackViewState();
				}
				return this.viewState;
			}
		}

		/// <summary>
		/// Returns whether changes to the component are tracked.
		/// </summary>
		protected bool IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		/// <summary>
		/// Drops every stored value, so each property reads its default again.
		/// </summary>
		public virtual void Reset()
		{
			this.viewState = null;
		}

		/// <summary>
		/// Starts tracking changes.
		/// </summary>
		public virtual void TrackViewState()
		{
			this.isTrackingViewState = true;
			if ( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();
		}

		/// <summary>
		/// Returns the changed values, or null when nothing changed.
		/// </summary>
		public virtual object SaveViewState()
		{
			if ( this.viewState == null )
				return null;
			return ((IStateManager)this.viewState).SaveViewState();
		}

		/// <summary>
		/// Loads saved values; null leaves everything as it is.
		/// </summary>
		public virtual void LoadViewState( object savedState )
		{
			if ( savedState != null )
				((IStateManager)this.ViewState).LoadViewState( savedState );
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		void IStateManager.LoadViewState( object savedState )
		{
			this.LoadViewState( savedState );
		}

		#endregion View state

		#region Transaction support

		/// <summary>
		/// Returns true when the stored values differ from the backup (or from none stored).
		/// </summary>
		public virtual bool HasChanges
		{
			get
			{
				Hashtable current = this.StoredValues();
				Hashtable original = ( this.backup == null ) ? new Hashtable() : this.backup;
				if ( current.Count != original.Count )
					return true;
				foreach ( DictionaryEntry entry in current )
				{
					if ( !original.ContainsKey( entry.Key ) || !object.Equals( original[entry.Key], entry.Value ) )
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Snapshots the stored values.
		/// </summary>
		public virtual void CreateBackup()
		{
			this.backup = this.StoredValues();
		}

		/// <summary>
		/// Makes the current values the new snapshot.
		/// </summary>
		public virtual void Commit()
		{
			this.backup = this.StoredValues();
		}

		/// <summary>
		/// Puts the snapshot back.
		/// </summary>
		public virtual void Rollback()
		{
			this.ViewState.Clear();
			if ( this.backup != null )
			{
				foreach ( DictionaryEntry entry in this.backup )
					this.ViewState[(string)entry.Key] = entry.Value;
			}
		}

		private Hashtable StoredValues()
		{
			Hashtable values = new Hashtable();
			if ( this.viewState != null )
			{
				foreach ( string key in this.viewState.Keys )
					values[key] = this.viewState[key];
			}
			return values;
		}

		#endregion Transaction support
	}
}
