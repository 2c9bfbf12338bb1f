#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using System.Drawing.Design;

#endregion // Using directives

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// An AddNewBox is the UI element used by the end user to add New UltraWebGrid rows.
	/// </summary>
	///	<remarks>
	///		<p class='body'>To add the AddNewBox to your grid you set the layout.AllowAdd property to AllowAdd.TemplateOnBottom.</p>
	/// </remarks>
	public class AddNewBox : SpecialBoxBase
	{
		#region Private Vars

		/// <summary>
		/// The fallback prompt; it must match the DefaultValue on Prompt so an unset prompt is left
		/// out of serialized markup.
		/// </summary>
		internal const string promptDefault = "Add...";
		private GridItemStyle buttonStyle = null;
		private GridItemStyle buttonStyleMerged = null;

		#endregion //Private Vars
	
		#region Constructor

		/// <summary>
		///  Constructor for the AddNewBox.
		/// </summary>
		public AddNewBox()
		{
			// The localized prompt is stored only when it differs from the default, so an
			// unlocalized box keeps Prompt unset in view state.
			string p = SR.GetString( "IV_AddNewBox_P_Prompt" );
			if ( p != AddNewBox.promptDefault )
				this.Prompt = p;
		}
		#endregion //Constructor

		#region Public Properties

		#region Prompt

		
		/// <summary>
		/// Gets or sets the text to display in the AddNewBox.
		/// </summary>
		///	<value>String value containing the prompt to display in the Add New Row.</value>
		///	<remarks>
		///		<p class="body">This string contains the text to display in the AddNewBox.<br>Default: "Add..."</br></p>
		///	</remarks>
		///	<seealso cref="Infragistics.WebUI.UltraWebGrid.AddNewBox.View"/> 
		[LocalizableAttribute(true),
		LocalizedDescription("LD_AddNewBox_P_Prompt")]	// - UltraWebGrid.AddNewBox_Prompt.htm
		[ DefaultValue("Add...") ]
		[NotifyParentProperty(true)]
		public string Prompt
		{
			get
			{
				object b = this.ViewState["Prompt"];
				return ( b == null ) ? promptDefault : (string) b;
			}
			set
			{
                this.ViewState["Prompt"] = value;
			}
		}
		#endregion //Prompt

		#region Location

		/// <summary>
		/// Gets or sets the location of the Add New Box ( UltraWebGrid only supports Top and Bottom locations ).
		/// </summary>
		///	<value>The location of the add new box.</value>
		///	<remarks>
		///		<p class="body">This property gets or sets the location of the Add New Box ( UltraWebGrid only supports Top and Bottom locations )</p>
		///	</remarks>
		///	<seealso cref="Infragistics.WebUI.UltraWebGrid.BoxLocation"/>
		[LocalizedDescription("LD_AddNewBox_P_Location")]	// - UltraWebGrid.AddNewBox_Location.htm
		[NotifyParentProperty(true)]
		[DefaultValue(BoxLocation.Bottom)]
		public BoxLocation Location
		{
			get
			{
				object b = this.ViewState["Location"];
				return ( b == null ) ? BoxLocation.Bottom : (BoxLocation) b;
			}
			set
			{
                this.ViewState["Location"] = value;
			}
		}

		#endregion //Location

		#region ButtonStyle

		/// <summary>
		/// Gets or sets the border style of the button.
		/// </summary>
		[NotifyParentProperty(true),
		LocalizedDescription("LD_AddNewBox_P_ButtonStyle"),	// - UltraWebGrid.AddNewBox_ButtonStyle.htm
		Editor("Infragistics.WebUI.Design.StyleEditor, " + AssemblyRef.Design, typeof(UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle ButtonStyle
		{
			get 
			{
				// The button style is created lazily with the current tracking state, in the same
				// way as Style in the base class.
				if ( this.buttonStyle == null )
					this.buttonStyle = new GridItemStyle( this.IsTrackingViewState );

				return this.buttonStyle; 
			}
			set
			{
				buttonStyle = value;
			}
		}


		/// <summary>
		/// Gets the merged style for the button element.
		/// </summary>
		/// <value>The buttonStyleMerged.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle ButtonStyleMerged
		{
			get 
			{
				// The merged button style is cached after the first build and needs lo whenever
				// the cache is empty, like StyleMerged.
				if ( this.buttonStyleMerged== null )
				{
					this.buttonStyleMerged= new GridItemStyle();
				
					if ( this.HasButtonStyle )
						this.buttonStyleMerged.CopyFrom( this.ButtonStyle );

					// With merging on, the button takes its missing values from the layout's
					// merged header style.
					if ( lo.MergeStyles )
					this.buttonStyleMerged.MergeWith( lo.HeaderStyleMerged );
					
				}

				return this.buttonStyleMerged; 
			}
			set
			{
				buttonStyleMerged = value;
			}
		}

		/// <summary>
		/// Returns a value indicating whether ButtonStyle is set.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasButtonStyle
		{
			get { return this.buttonStyle != null; }
		}
		#endregion ButtonStyle

		#region Hidden

		/// <summary>
		/// Sets wether the add new box is Hidden.
		/// </summary>
		[NotifyParentProperty(true),
		LocalizedDescription("LD_AddNewBox_P_Hidden"),	// - UltraWebGrid.AddNewBox_Hidden.htm
		DefaultValue(true)]
		public bool Hidden
		{
			get
			{
				object b = this.ViewState["Hidden"];
				return ( b == null ) ? true : (bool) b;
			}
			set
			{
				// Unhiding is stored only when there is no layout or the layout's ReadOnly value
				// is NotSet; hiding is always stored, so a read-only grid cannot show the box
				// through this setter.
				if ( ( this.lo != null && this.lo.ReadOnly == ReadOnlyModes.NotSet ) || this.lo == null || value == true )
					this.ViewState["Hidden"] = value;
			}
		}

		#endregion // Hidden
		

		#region View

		/// <summary>
		/// Sets/gets the display of the Add New Box. Add new box will only be 
		/// displayed if user is allowed to add rows in the grid (layout.AllowAdd).
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_AddNewBox_P_View")]	// - UltraWebGrid.AddNewBox_View.htm
		[DefaultValue(AddNewBoxView.Full)]
		public AddNewBoxView View
		{
			get
			{
				object b = this.ViewState["View"];
				return ( b == null ) ? AddNewBoxView.Full : (AddNewBoxView) b;
			}
			set
			{
                this.ViewState["View"] = value;
			}
		}

		#endregion // View


		#endregion //Public Properties
		#region Public Methods

		/// <summary>
		/// Resets AddNewBox properties to their default values.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// The base reset clears the view state and Style; this clears the button style after
			// it, so HasButtonStyle becomes false.
			buttonStyle = null;
		}

		/// <summary>
		/// Copies the properties of the passed in <see cref="SpecialBoxBase"/> object.
		/// </summary>
		/// <param name="passin">The style used as the source</param>
		/// <returns>This instance of the style for chaining</returns>
		public override SpecialBoxBase CopyFrom( SpecialBoxBase passin )
		{
			// A source that is not an AddNewBox, including null, returns null instead of this, so
			// callers that chain calls must check the result.
			if ( false == passin is AddNewBox )
				return null;

			if( passin == this ) return this;

			AddNewBox orig = (AddNewBox)passin;

			// The base copies Style and the connector settings; the properties specific to this
			// class follow.
			base.CopyFrom ( passin );

			// Special case the ButtonStyle property because it's uninitialized by default while the Add box designer
			//  needs to be able to initialized it.
			if ( this.HasButtonStyle )
				this.ButtonStyle.Reset( );

			if ( orig.HasButtonStyle )
				this.ButtonStyle.CopyFrom( orig.ButtonStyle );


			this.View					= orig.View;
			// Hidden goes through its setter, so a visible source copied onto a read-only layout
			// stays hidden.
			this.Hidden					= orig.Hidden;
			this.Prompt					= orig.Prompt;
			this.Location				= orig.Location;

			return this;
		}

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
		#endregion //Public Methods

		#region ControlBase Members

		/// <summary>
		/// Tracks view state changes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override void TrackViewState()
		{
			base.TrackViewState();

			if ( this.HasButtonStyle )
				((IStateManager)this.ButtonStyle).TrackViewState();
		}

		// We need to override and load in the non-base properties in load view state.
		//
		/// <summary>
		/// Loads ViewState of the AddNewBox.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override void LoadViewState(object savedState)
		{
			object[] states = null;
			object baseState = null;

			if ( savedState != null )
			{			
				states = (object[]) savedState;                
				// Same two-slot layout as SaveViewState: slot 0 for the base, including Style, and
				// slot 1 for ButtonStyle.
				if (states.Length != 2)
					throw new ArgumentException("Invalid ViewState");

				baseState = states[0];
			}

			// Call the base component's LoadViewState 
			//
			base.LoadViewState(baseState);

			// Restore all other properties set.
			//
			if ( states != null && states[1] != null )
				((IStateManager)this.ButtonStyle).LoadViewState(states[1]);
		}

		/// <summary>
		/// Saves ViewState of the AddNewBox
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override object SaveViewState()
		{
			object[]  states		= null;
			object    baseState		= null;
			object	  buttonState	= null;

			// Call base component's save viewState
			//
			baseState= base.SaveViewState();

			// save the Style view state, if any
			// 
			if ( this.HasButtonStyle )
				buttonState = ((IStateManager)this.ButtonStyle).SaveViewState();	

			// return if anything has been modified
			//
			if ( baseState != null || buttonState != null )
			{
				states = new object[2];
				states[0] = baseState;
				states[1] = buttonState;
			}

			return states;
		}
		#endregion

		#region Serialize Support Methods
		/// <remarks>
		///<para class="body">
		/// Returns <b>true</b> if the proeprties inherited from <see cref="WebComponentBase"/> 
		/// have changes.
		///</para>
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool HasChanges
		{
			get
			{
				// An unset button style adds no changes; it is never created just to ask.
				return base.HasChanges || 
					(this.HasButtonStyle && this.ButtonStyle.HasChanges );
			}
		}

		/// <remarks>
		///<para class="body">
		/// Forces the WCB to create a backup of its original state so the 
		/// client can call RestoreFromBackup. The properties affected are the same
		/// returned by HasChanges() 
		///</para>
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void CreateBackup()
		{
			base.CreateBackup ();
			// The backup, commit and rollback steps reach ButtonStyle only when it exists, so a
			// style created after the backup has nothing to roll back to.
			if ( this.HasButtonStyle )
				this.ButtonStyle.CreateBackup();
		}

		/// <remarks>
		///<para class="body">
		/// Commits the values that are returned by HasChanges().
		///</para>
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void Commit()
		{
			base.Commit ();
			if ( this.HasButtonStyle ) 
				this.ButtonStyle.Commit();	
		}

		/// <remarks>
		///<para class="body">
		/// Rollsback the values that are returned by HasChanges().
		///</para>
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void Rollback()
		{
			base.Rollback ();
			if ( this.HasButtonStyle )
				this.ButtonStyle.Rollback();
		}

		#endregion // Serialize support methods

		
	}
}
