using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using System.ComponentModel;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Properties that determine the look and feel of an activated object in UltraWebGrid.
	/// </summary>
	public class ActivationObject : WebComponentBase
	{
		/// <summary>
		/// The border color, width and details fields are kept alongside the view-state-backed
		/// properties; the properties below read and write view state, and only borderDetails is
		/// used as a backing field.
		/// </summary>
		private Color borderColor;
		private Unit borderWidth;
		private BorderDetails borderDetails;

		#region Public Properties

		/// <summary>
		/// Determines whether the end user can activate the current object.
		/// </summary>
		[ DefaultValue(true), LocalizedDescription("LD_ActivationObject_P_AllowActivation")]// - UltraWebGrid.WebGridActivationObject_AllowActivation.htm
		[NotifyParentProperty(true)]
		public bool AllowActivation
		{
			get
			{	
				// A missing view-state entry means the property was never set, so the getter falls
				// back to the declared default rather than storing it; this keeps unset values out
				// of the saved state.
				object b = this.ViewState["AllowActivation"];
				return ( b == null ) ? true : (bool) b;
			}
			set
			{
                this.ViewState["AllowActivation"] = value;
			}
		}
		

   

		/// <summary>
		/// Gets or sets the border style of the ActivePane object.
		/// </summary>
		/// <remarks>
		/// <p class="code">JavaScript: object.BorderStyle = value</p>
		/// <p class="code">VBScript: object.BorderStyle = value </p>
		/// <p class="note">Available at design-time through the Properties window and programmatically at run-time.</p>
		/// </remarks>
		[LocalizedDescription("LD_ActivationObject_P_BorderStyle")]// - UltraWebGrid.WebGridActivationObject_BorderStyle.htm
		[DefaultValue(BorderStyle.Solid)]
		[NotifyParentProperty(true)]
		public BorderStyle BorderStyle
		{
			get
			{	
				object b = this.ViewState["BorderStyle"];
				// Unset reads as Solid, matching the DefaultValue attribute and the value Reset
				// writes.
				return ( b == null ) ? BorderStyle.Solid : (BorderStyle) b;
			}
			set
			{
                this.ViewState["BorderStyle"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the border color of the ActivePane object.
		/// </summary>
		/// <remarks>
		/// <p class="code">JavaScript: object.BorderColor = value</p>
		/// <p class="code">VBScript: object.BorderColor = value </p>
		/// <p class="note">Available at design-time through the Properties window and programmatically at run-time.</p>
		/// </remarks>
		[LocalizedDescription("LD_ActivationObject_P_BorderColor")]// - UltraWebGrid.WebGridActivationObject_BorderColor.htm
		[DefaultValue(typeof(Color), "Black")]
		[NotifyParentProperty(true)]
		public Color BorderColor
		{
			get
			{
				object b = this.ViewState["BorderColor"];
				return ( b == null ) ? Color.Black : (Color) b;
			}
			set
			{
                this.ViewState["BorderColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the border width of the ActivePane object.
		/// </summary>
		/// <remarks>
		/// <p class="code">JavaScript: object.BorderWidth = value</p>
		/// <p class="code">VBScript: object.BorderWidth = value </p>
		/// <p class="note">Available at design-time through the Properties window and programmatically at run-time.</p>
		/// </remarks>
		[LocalizedDescription("LD_ActivationObject_P_BorderWidth")]// - UltraWebGrid.WebGridActivationObject_BorderWidth.htm
		[DefaultValue(typeof(Unit), "1px")]
		[NotifyParentProperty(true)]
		public Unit BorderWidth
		{
			get
			{
				object b = this.ViewState["BorderWidth"];
				// A new Unit is built on every read of an unset width, so "1px" parses to a pixel
				// value of 1 each time.
				return ( b == null ) ? new Unit("1px") : (Unit) b;
			}
			set
			{
                this.ViewState["BorderWidth"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the border details of the ActivationObject object.
		/// </summary>
		/// <remarks>
		/// <p class="code">JavaScript: object.BorderDetails = value</p>
		/// <p class="code">VBScript: object.BorderDetails = value </p>
		/// <p class="note">Available at design-time through the Properties window and programmatically at run-time.</p>
		/// </remarks>
		[LocalizedDescription("LD_ActivationObject_P_BorderDetails")]// - UltraWebGrid.WebGridActivationObject_BorderDetails.htm
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public BorderDetails BorderDetails
		{
			get
			{
				// BorderDetails is created lazily so HasBorderDetails stays false until someone
				// reads or assigns it, which keeps its state out of SaveViewState.
				if (borderDetails == null)
				{
					borderDetails = new BorderDetails();

					// A details object created after tracking has started must begin tracking too,
					// or its later changes would not be written to view state.
					if (this.IsTrackingViewState)
						((IStateManager)borderDetails).TrackViewState();
				}
				return borderDetails;
			}
			set
			{
				// An assigned object is stored as given, without starting its tracking.
				borderDetails = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether BorderDetails of the ActivationObject are set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasBorderDetails
		{
			get { return borderDetails != null; }
		}
		#endregion //Public Properties

		#region Public Methods

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Resets the ActivationObject properties to their default values.
		/// </summary>
		/// <remarks>
		/// <p class="body">Reset() clears the values of all properties in the ActivationObject.</p>
		/// <p class="body">This is equivalent to setting all properties of the ActivationObject to their default values.</p>
		/// <p class="code">JavaScript: object.Reset()</p>
		/// <p class="code">VBScript: object.Reset </p>
		/// </remarks>
		public override void Reset() 
		{
			base.Reset();
			AllowActivation = true;
			// Reset writes explicit values into view state after clearing it, so these count as
			// set values; BorderStyle becomes the Solid default.
			BorderStyle = BorderStyle.Solid;
			BorderColor = Color.Black;
			BorderWidth = new Unit("1px");
		}

		/// <summary>
		/// Copies properties from the specified ActivationObject object.
		/// </summary>
		/// <remarks>
		/// <p class="body">CopyFrom() copies the properties of the passed-in ActivationObject object into the current ActivationObject.</p>
		/// <p class="code">JavaScript: object.CopyFrom( sourceActivationObject)</p>
		/// <p class="code">VBScript: object.CopyFrom( sourceActivationObject)</p>
		/// </remarks>
		public ActivationObject CopyFrom( ActivationObject passin )
		{

			// Copying onto itself is skipped; BorderDetails is not copied, so a copy keeps its own
			// details.
			if( passin == this ) return this;

			AllowActivation = passin.AllowActivation;
			BorderStyle = passin.BorderStyle; 
			BorderColor = passin.BorderColor; 
			BorderWidth = passin.BorderWidth;
				
			return this;
		}

		
		/// <summary>
		/// Creates and returns a new ActivationObject object that is a copy of the current ActivationObject object.
		/// </summary>
		/// <remarks>
		/// <p class="body">Clone() returns a new ActivationObject object equivalent to the current ActivationObject.</p>
		/// <p class="code">JavaScript: newActivationObject = object.Clone()</p>
		/// <p class="code">VBScript: newActivationObject = object.Clone </p>
		/// </remarks>
		public ActivationObject Clone()
		{
		
			// The clone gets only the four copied properties; its BorderDetails starts unset.
			ActivationObject copy = new ActivationObject();
			copy.CopyFrom(this);
			return copy;
		}
		
		#endregion //Public Methods

		#region ProtectedMethods

		/// <summary>
		/// Tracks changes to the state of the ActivationObject so they can be stored in the server control's StateBag object. This object is accessible through the ViewState property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override void TrackViewState()
		{
			base.TrackViewState();

			// Only an already created details object is told to track; one created later starts
			// tracking in the getter.
			if (HasBorderDetails)
				((IStateManager)BorderDetails).TrackViewState();
		}
		
		/// <summary>
		/// Loads ViewState of the ActivationObject.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override void LoadViewState(object savedState)
		{
			Object[] states = null;
			Object baseState = null;

			if (savedState != null)
			{			
				// The saved state must be the two-slot array written by SaveViewState: slot 0 for
				// the base state, slot 1 for BorderDetails.
				states = (Object[]) savedState;                
				if (states.Length != 2)
					throw new ArgumentException("Invalid ViewState");

				// With null saved state the base still receives null, so its own handling of an
				// empty state runs.
				baseState = states[0];
			}
			// Call the base component's LoadViewState
			//
			base.LoadViewState(baseState);

			// External users should be able to see BorderDetails property even if HasBorderDetails is false.
			// We still need to track the view state once it's accessed.
			//
			if (states != null && states[1] != null)
				((IStateManager)BorderDetails).LoadViewState(states[1]);
		}

		/// <summary>
		/// Saves ViewState of the ActivationObject
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override object SaveViewState()
		{
			Object[] states = null;
			Object baseState = null;
			Object borderDetailsState = null;

			// Call the base component's SaveViewState
			//
			baseState = base.SaveViewState();

			// save the BorderDetails view state, if any
			// 
			if (HasBorderDetails)
				borderDetailsState = ((IStateManager)BorderDetails).SaveViewState();

			// When neither part has changes the whole state is null, so nothing extra is sent with
			// the page.
			if (baseState != null || borderDetailsState != null)
			{
				states = new object[2];
				states[0] = baseState;
				states[1] = borderDetailsState;				
			}

			return states;
		}
		#endregion //ProtectedMethods
	}
}
