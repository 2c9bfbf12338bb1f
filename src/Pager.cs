namespace Infragistics.WebUI.UltraWebGrid
{
	using System;
	using System.Web;
	using System.Data;
	using System.Drawing;
	using System.Web.UI;
	using System.ComponentModel;
	using System.Collections;
	using System.Text;
	using System.Web.UI.WebControls;
	using System.Windows.Forms;
	using Infragistics.WebUI.Shared;
	using System.Windows.Forms.Design;

	/// <summary>
	/// Pager class. You will the methods and properties of this class when you customize the Pager object.
	/// </summary>
	public class Pager : Infragistics.WebUI.Shared.WebComponentBase
	{
		private const string defaultPattern		= "[default]";
		private const string currentIndexPattern= "[currentpageindex]";
		private const string pageCountPattern	= "[pagecount]";
		private const string pageSizePattern	= "[pagesize]";

		private bool _isTrackingViewState;
		private System.Web.UI.StateBag _viewState;

		//the exposed Style
		internal GridItemStyle pagerStyle = null;
		
		// Pager row merged Style: the pager's own style merged with the layout's frame style.
		private GridItemStyle pagerStyleMerged = null;

		
		//hold a list of custom labels
		private System.Collections.IEnumerable customLabels = null;
		//hold reference to the layout object
		internal UltraGridLayout lo = null;

		/// <summary>
		/// Creates a pager object
		/// </summary>
		public Pager()
		{
			//set the culture dependent text values
			string next=SR.GetString("IV_Pager_P_Next");
			
			if(next!=Pager.nextText) 
			{
				this.NextText=next;
			}
			
			string prev=SR.GetString("IV_Pager_P_Prev");
			
			if(prev!=Pager.prevText) 
			{
				this.PrevText=prev;
			}
			
		}//end of constructor

		#region Pager Properties

		/// <summary>
		/// Gets or Sets a GridItemStyle object.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v1.1, Version=1.1.20042.26, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_Pager_P_Style")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle Style 
		{
			get 
			{ 
				if (this.pagerStyle==null)this.pagerStyle= new GridItemStyle(this.IsTrackingViewState);
				return this.pagerStyle;
			
			}
			set 
			{
				this.pagerStyle = value;
			}
		}//end of property

		/// <summary>
		/// Gets or Sets a Merged GridItemStyle object. This property only for internal use.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal GridItemStyle PagerStyleMerged
		{
			get
			{
				if (pagerStyleMerged==null)
				{
					pagerStyleMerged = new GridItemStyle();
					if (this.HasStyle)
					{
						pagerStyleMerged.CopyFrom(this.Style);
					}
					// apply Layout.
					if (lo.MergeStyles)
					{
						pagerStyleMerged.MergeWith(lo.FrameStyle, "background;font;color;cursor;text-align;vertical-align;white-space;text-overflow");
					}
				}
				return pagerStyleMerged;
			}
			set
			{
				pagerStyleMerged = value;
			}
		}

		/// <summary>
		/// Gets or Sets the number of rows to be displayed on a single page of the grid. If this property is not set, a default value of eight rows is displayed.
		/// </summary>
		[DefaultValue(8)]
		[LocalizedDescription("LD_Pager_P_PageSize")]
		[NotifyParentProperty(true)]
		public int PageSize 
		{
			get 
			{
				Object o = ViewState["PageSize"];

				if(o!=null) 
				{
					return (int)o;  
				}

				return 8;
			}
			set 
			{
				ViewState["PageSize"] = value;
			}
		}//end of PageSize

		/// <summary>
		/// Gets a boolean value indicating if there is a GridItemStyle object that represents the CSS style of the object's display. Returns true if an GridItemStyle object has been set; otherwise, returns false. The default is false. This property is read-only.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasStyle 
		{
			get 
			{
				return (this.pagerStyle!=null && !this.pagerStyle.IsEmpty());
			}
		}

		/// <summary>
		/// Gets or Sets the index of the page to be displayed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Pager_P_CurrentPageIndex")]
		[DefaultValue(1)]
		[Browsable(false)]
		public int CurrentPageIndex 
		{
			get 
			{
				Object o = ViewState["CurrentPageIndex"];

				if(o!=null) 
				{
					return (int)o;  
				}

				return 1;
			}
			set 
			{
				ViewState["CurrentPageIndex"] = value;
			}
		}//end of CurrentPageIndex

		/// <summary>
		/// Gets or Sets the total number of pages to display.
		/// </summary>
		[DefaultValue(1)]
		[NotifyParentProperty(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Pager_P_PageCount")]
		public int PageCount 
		{
			get 
			{
				Object o = ViewState["PageCount"];

				if(o!=null) 
				{
					return (int)o;  
				}

				return 1;
			}
			set 
			{
				ViewState["PageCount"] = value;  
			}
		}//end of PageCount

		/// <summary>
		/// Gets or Sets a value indicating whether custom paging is allowed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_Pager_P_AllowCustomPaging")]
		public bool AllowCustomPaging 
		{
			get 
			{
				Object o = ViewState["AllowCustomPaging"];

				return (o != null) && ((bool)o);
			}
			set 
			{
				ViewState["AllowCustomPaging"] = value;
			}
		}//end of AllowCustumPaging

		/// <summary>
		/// Gets or Sets a value indicating whether paging is allowed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_Pager_P_AllowPaging")]
		public bool AllowPaging 
		{
			get 
			{
				Object o = ViewState["AllowPaging"];

				return (o != null) && ((bool)o);
			}
			set 
			{
				ViewState["AllowPaging"] = value;
			}
		}//end of AllowPaging

		/// <summary>
		/// Gets or Sets the style to use to display navigation controls.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(PagerStyleMode),"Numeric")]
		[LocalizedDescription("LD_Pager_P_StyleMode")]
		public PagerStyleMode StyleMode
		{
			get 
			{
				Object o = ViewState["StyleMode"];

				if(o==null) 
				{
					return PagerStyleMode.Numeric;  
				}

				return (PagerStyleMode) o;  
			}
			set 
			{
				ViewState["StyleMode"] = value;
			}
		}//end of StyleMode

		/// <summary>
		/// Gets or Sets the top or bottom appearance of the pager. If both top and bottom pagers are displayed, the one with the highest MergeOrder property is displayed closest to the grid.
		/// </summary>
		[DefaultValue(typeof(PagerAppearance),"Bottom")]
		[LocalizedDescription("LD_Pager_P_PagerAppearance")]
		[NotifyParentProperty(true)]
		public PagerAppearance PagerAppearance
		{
			get 
			{
				Object o = ViewState["PagerAppearance"];

				if(o==null) 
				{
					return PagerAppearance.Bottom;  
				}

				return (PagerAppearance) o;  
			}
			set 
			{
				ViewState["PagerAppearance"] = value;
			}
		}//end of PagerAppearance

		/// <summary>
		/// Gets or Sets the alignment of the pager with respect to the grid. 
		/// </summary>
		[DefaultValue(typeof(PagerAlignment),"Right")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Pager_P_Alignment")]
		public PagerAlignment Alignment
		{
			get 
			{
				Object o = ViewState["Alignment"];

				if(o==null) 
				{
					return PagerAlignment.Right;  
				}

				return (PagerAlignment) o;  
			}
			set 
			{
				ViewState["Alignment"] = value;
			}
		}//end of Alignment

		/// <summary>
		/// Gets or Sets the label for the navigation control to return to the previous page. This property is applicable only when you use the Next/Prev mode.
		/// </summary>
		[DefaultValue("Prev")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Pager_P_PrevText")]
		[Localizable(true)]
		public string PrevText 
		{
			get
			{
				Object o = ViewState["PrevText"];

				if (o!=null)
				{
					return (string) o;
				}
				
				return Pager.prevText;
			}
			set
			{
				ViewState["PrevText"]=value;
			}
		}//end of PrevText

		internal const string prevText="Prev";
		
		/// <summary>
		/// Gets or Sets the label for the navigation control to go to the next page. This property is applicable only when you use the Next/Prev mode.
		/// </summary>
		[Localizable(true)]
		[DefaultValue("Next")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Pager_P_NextText")]
		public string NextText 
		{
			get
			{
				Object o = ViewState["NextText"];

				if (o!=null)
				{
					return (string) o;
				}
				
				return Pager.nextText;
			}
			set
			{
				ViewState["NextText"]=value;
			}
		}//end of NextText

		internal const string nextText="Next";
	
		/// <summary>
		/// Gets or Sets the collection of display values for the pager to display when CustomLabels is set to mode.
		/// </summary>
		[Browsable(false)]
		[LocalizedDescription("LD_Pager_P_CustomLabels")]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.IEnumerable CustomLabels
		{
			get {return this.customLabels;}
			set 
			{
				this.customLabels = value; 
			}
		}//end of CustomLabels

		/// <summary>
		/// Gets or Sets whether or not the pager will change the color of the links to the color of the surrounding cells.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_Pager_P_ChangeLinksColor")]
		[NotifyParentProperty(true)]
		public bool ChangeLinksColor 
		{
			get 
			{
				Object o = ViewState["ChangeLinksColor"];

				return (o != null) && ((bool)o);
			}
			set 
			{
				ViewState["ChangeLinksColor"] = value;
			}
		}//end of ChangeLinksColor

		/// <summary>
		/// Gets or Sets the number of quick page links to show on each side of the current page.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Pager_P_QuickPages")]
		[DefaultValue(2)]
		public int QuickPages 
		{
			get 
			{
				Object o = ViewState["QuickPages"];

				if(o!=null) 
				{
					return (int) o;  
				}

				return 2;
			}
			set 
			{
				if(value>0) 
				{
					ViewState["QuickPages"] = value; 
				}
			}
		}//end of QuickPages

		/// <summary>
		/// Gets or Sets how the pager is displayed. You can specify other text to be displayed like "Page [defaultpattern] of [pagecount] pages" or "[pagesize] rows per page, Page [defaultpattern] of [pagecount] pages" or "[pagesize] rows per page". The placement of the default pattern can be controlled by the user.
		/// </summary>
		[LocalizedDescription("LD_Pager_P_Pattern")]
		[DefaultValue(defaultPattern)]
		[NotifyParentProperty(true)]
		public string Pattern 
		{
			get 
			{
				Object o = ViewState["Pattern"];

				if(o==null) 
				{
					return Pager.defaultPattern;  
				}

				return (string)o;  
			}
			set 
			{
				ViewState["Pattern"] = value;
			}
		}//end of Pattern

		#endregion 

		#region ToString

		/// <summary>
		/// Returns a string that represents the Pager. This method overrides the default method ToString offered by all .NET objects.
		/// </summary>
		/// <returns>a string that represents the Pager.</returns>
		public override string ToString()
		{
			return "";
		}

		#endregion

		#region PageOfRow
		//retrieves the page for a row
		internal int PageOfRow(UltraGridRow row, bool internalManagement)
		{
			int index=row.Index;

			while(row.ParentRow!=null)
			{
				row=row.ParentRow;
				index=row.Index;
			}

			if (internalManagement && !AllowCustomPaging)
			{
				return (index/this.PageSize) + 1;
			}
			else
			{
				return this.CurrentPageIndex + (index/this.PageSize) ;
			}
		}//end of PageOfRow
		#endregion
		#region Reset


		/// <summary>
		/// Resets all the properties to their defaults (deletes all their settings), including the nested style properties.
		/// Call this method when you wish to recycle the object, for example in a tree refresh opreation.
		/// </summary>
		public override void Reset () 
		{
			base.Reset();
			this._viewState=null;
			this.pagerStyle=null;
			this.customLabels=null;
		} // end of Reset method

		#endregion

		#region CopyFrom

		/// <summary>
		/// Copies the public properties of another Pager object over self (replacing settings of self).
		/// </summary>
		/// <param name="passin">Another Pager object, whose public properties will be copied to self. </param>
		/// <returns>Self (for easier chaining/fluency).</returns>
		public Pager CopyFrom (Pager passin) 
		{  
			if(passin==this)
			{
				return this;
			}

			this.AllowPaging=passin.AllowPaging;
			this.AllowCustomPaging=passin.AllowCustomPaging;
			this.CurrentPageIndex=passin.CurrentPageIndex;
			this.NextText=passin.NextText;
			this.PageCount=passin.PageCount;
			this.Alignment=passin.Alignment;
			this.PagerAppearance=passin.PagerAppearance;
			
			if (this.HasStyle)this.Style.Reset();
			if (passin.HasStyle)this.Style.CopyFrom(passin.Style);
			
			this.StyleMode=passin.StyleMode;
			this.PageSize=passin.PageSize;
			this.PrevText=passin.PrevText;
			this.CustomLabels=passin.CustomLabels;
			this.ChangeLinksColor=passin.ChangeLinksColor;
			this.QuickPages=passin.QuickPages;
			this.Pattern=passin.Pattern;
			return this;
		} // end of CopyFrom method

		#endregion

		#region Clone

		/// <summary>
		/// Creates a duplicate object of self, with same properties. This is useful when you wish to use a standard design model and build upon it.
		/// </summary>
		/// <returns>An object identical to self. The new object can manipulated independently.</returns>
		public Pager Clone () 
		{  
			Pager pager = new Pager();
			pager.CopyFrom(this);
			return pager;
		} // end of Clone method

		#endregion

		#region CopyFromSerializable
		public Pager CopyFromSerializable (Pager passin) 
		{
			if(passin==this) 
			{
				return this;
			}
			#region Copy from pass in delta

			//***** AllowPaging ***********************************
			if(passin.AllowPaging) 
			{
				this.AllowPaging = passin.AllowPaging;
			}
			
			//***** AllowCustomPaging ***********************************
			if(passin.AllowCustomPaging) 
			{
				this.AllowCustomPaging = passin.AllowCustomPaging;
			}

			//***** CurrentPageIndex ***********************************
			if(passin.CurrentPageIndex != 1)  
			{
				this.CurrentPageIndex = passin.CurrentPageIndex;
			}

			//***** NextText ***********************************
			if(passin.NextText != Pager.nextText) 
			{
				this.NextText = passin.NextText;
			}

			//***** PageCount ***********************************
			if(passin.PageCount != 1)  
			{
				this.PageCount = passin.PageCount;
			}

			//***** Alignment ***********************************
			if(passin.Alignment != PagerAlignment.Right) 
			{
				this.Alignment = passin.Alignment;
			}

			//***** PagerAppearance ***********************************
			if(passin.PagerAppearance != PagerAppearance.Bottom) 
			{
				this.PagerAppearance = passin.PagerAppearance;
			}

			//***** PagerStyle ***********************************
			if(passin.HasStyle)  
			{
				this.Style.CopyFrom(passin.Style);   
			}
			
			//***** StyleMode ***********************************
			if(passin.StyleMode != PagerStyleMode.Numeric)  
			{
				this.StyleMode = passin.StyleMode;
			}

			//***** PageSize ***********************************
			if(passin.PageSize != 8)  
			{
				this.PageSize = passin.PageSize;
			}

			//***** PrevText ***********************************
			if(passin.PrevText != Pager.prevText)  
			{
				this.PrevText = passin.PrevText;
			}

			//***** ChangeLinksColor ***********************************
			if(passin.ChangeLinksColor)  
			{
				this.ChangeLinksColor = passin.ChangeLinksColor;
			}

			//***** QuickPages ***********************************
			if(passin.QuickPages != 2)  
			{
				this.QuickPages = passin.QuickPages;   
			}

			//***** Pattern ***********************************
			if(passin.Pattern != Pager.defaultPattern) 
			{
				this.Pattern = passin.Pattern;
			}

			#endregion Copy from pass in delta
       
			return this;
		} // end of CopyFromSerializable method
		#endregion

		#region RenderPager

		internal void RenderPager(RenderDHTMLGrid render, UltraGridLayout lo, bool renderTop)
		{
			int prev = 0;
			if (this.CurrentPageIndex == 1 )
				prev = this.CurrentPageIndex;
			else 
				prev = this.CurrentPageIndex - 1 ;

			int next = 0;
			if (this.CurrentPageIndex == this.PageCount  || this.PageCount == 0)
				next = this.CurrentPageIndex;
			else
				next = this.CurrentPageIndex + 1;

			render.wl("");
			render.siw("<tr");
			// for common style.
			if (lo.FrameStyle.Height==Unit.Empty)
			{
				if (lo.Pager.Style.Height!=Unit.Empty)
				{
					render.w(" style='");
					render.writeStyle(lo.Pager.PagerStyleMerged, "height");
					render.w("'");
				}
			}
			else
			{
				render.w(" style='");
				if (lo.Pager.Style.Height!=Unit.Empty)
				{
					render.writeStyle(lo.Pager.PagerStyleMerged, "height");
				}
				else
				{
					render.w("height:1%");
				}
				render.w("'");
			}
			render.w("><td align=");
			render.w(this.Alignment.ToString());
			
			if (this.Style.CssClass.Length>0) render.w(" class=\"" + Style.CssClass + GridRendererBase.QUOTE);
			String innerStyle = render.writeStyles(Style,"");
			render.w(" style=\"" + innerStyle + 
								   ((innerStyle.ToLower().IndexOf("border-top-width")==-1)? ((!renderTop) ? "border-top-width:0px;" : "border-bottom-width:0px;")  : "")
						   + "\"");

			render.w(">");

			if (this.Pattern!=null && this.Pattern.Length>0) 
			{
				System.Text.StringBuilder sb=new System.Text.StringBuilder();

				if (this.StyleMode==PagerStyleMode.Numeric) 
				{
					for (int i=1;i<=this.PageCount;i++) 
					{
						if (this.CurrentPageIndex!=i) 
						{
							sb.Append("<a href=\"");
							sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
							sb.Append("\"");
							
							if(this.ChangeLinksColor)
							{
								sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
							}
							
							sb.Append(">");
							sb.Append(i.ToString());
							sb.Append("</a> ");
						}
						else
						{
							sb.Append(i.ToString());
							sb.Append(" ");
						}
					}//end of for
				}//end of Numeric
				else
				{
					if (this.StyleMode==PagerStyleMode.CustomLabels && this.CustomLabels!=null) 
					{
						System.Collections.IEnumerator enumerator=this.CustomLabels.GetEnumerator();

						for (int i=1;i<=this.PageCount && enumerator.MoveNext() ;i++) 
						{
							if (this.CurrentPageIndex!=i) 
							{
								sb.Append("<a href=\"");
								sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
								sb.Append("\"");
								if(this.ChangeLinksColor)
								{
									sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
								}
								sb.Append(">");
								sb.Append(enumerator.Current.ToString());
								sb.Append("</a> ");
							}
							else
							{
								sb.Append(enumerator.Current.ToString());
								sb.Append(" ");
							}
						}//end of for
					}
					else
					{
						if (this.StyleMode==PagerStyleMode.PrevNext) 
						{
							sb.Append(this.CurrentPageIndex.ToString());
							sb.Append(" " + SR.GetString("PagerOf") + " " );
							sb.Append(this.PageCount.ToString());
							sb.Append(" &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; ");
							if (this.CurrentPageIndex!=prev) 
							{
								sb.Append("<a href=\"");
								sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + prev.ToString()));
								sb.Append("\"");
								if(this.ChangeLinksColor)
								{
									sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
								}
								sb.Append(">");
								sb.Append(this.PrevText);
								sb.Append("</a> ");
							}
							else
							{
								sb.Append(this.PrevText);
								sb.Append(" ");
							}
							
							if (this.CurrentPageIndex!=next) 
							{
								sb.Append("<a href=\"");
								sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + next.ToString()));
								sb.Append("\"");
								if(this.ChangeLinksColor)
								{
									sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
								}
								sb.Append(">");
								sb.Append(this.NextText);
								sb.Append("</a> ");
							}
							else
							{
								sb.Append(this.NextText);
								sb.Append(" ");
							}

						}//end of PrevNext
						else
						{
							if (this.StyleMode==PagerStyleMode.QuickPages) 
							{
								for(int i=this.CurrentPageIndex-this.QuickPages;i<this.CurrentPageIndex;i++)
								{
									if (i>0) 
									{
										sb.Append("<a href=\"");
										sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
										sb.Append("\"");
										if(this.ChangeLinksColor)
										{
											sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
										}
										sb.Append(">");
										sb.Append(i.ToString());
										sb.Append("</a> ");
									}
								}
								sb.Append(this.CurrentPageIndex.ToString());
								sb.Append(" ");
								for(int i=this.CurrentPageIndex+1;i<=this.CurrentPageIndex+this.QuickPages;i++)
								{
									if (i<=this.PageCount) 
									{						
										sb.Append("<a href=\"");
										sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
										sb.Append("\"");
										if(this.ChangeLinksColor)
										{
											sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
										}
										sb.Append(">");
										sb.Append(i.ToString());
										sb.Append("</a> ");
									}
								}//end of for
							}//end of QuickPages
							else
							{
								if (this.StyleMode==PagerStyleMode.ComboBox) 
								{
									//prepare for combo box
									string js=lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "");
									//fill in the page argument
									js=js.Replace("''","'Page:'+(this.selectedIndex+1).toString()");

									sb.Append("<select onchange=\"" + js + "\">");

									for (int i=0 ; i<this.PageCount ; i++) 
									{
										sb.Append("<option");
										if (i+1==this.CurrentPageIndex) 
										{
											sb.Append(" selected");
										}
										sb.Append(">");
										sb.Append((i+1).ToString());
									}
									//done
									sb.Append("</select>");
								}//end of if
							}//end of else
						}//end of inner else
					}//end of outer else
				}//end of outer else

				//process the pattern 
				string newPattern=this.Pattern;

				//if pattern has [default], replace with sb
				if (newPattern.IndexOf(defaultPattern)>=0) 
				{
					newPattern=newPattern.Replace(defaultPattern,sb.ToString());
				}

				//if pattern has [currentpageindex], replace with CurrentPageIndex
				if (newPattern.IndexOf(currentIndexPattern)>=0) 
				{
					newPattern=newPattern.Replace(currentIndexPattern,this.CurrentPageIndex.ToString());
				}

				//if pattern has [pagecount], replace with PageCount 
				if (newPattern.IndexOf(pageCountPattern)>=0) 
				{
					newPattern=newPattern.Replace(pageCountPattern,this.PageCount.ToString());
				}

				//if pattern has [pagesize], replace with PageSize
				if (newPattern.IndexOf(pageSizePattern)>=0) 
				{
					newPattern=newPattern.Replace(pageSizePattern,this.PageSize.ToString());
				}

				render.w(newPattern);
			}//end of if PageNavigationText
			else
			{
				render.w("");
			}

			render.siw("");
			render.swl("");
		}//end of RenderPager
		#endregion
		#region RenderPagerDnLvl
		internal void RenderPagerDnLvl(RenderDnLvlHTML render, UltraGridLayout lo)
		{
			int prev = 0;
			if (this.CurrentPageIndex == 1 )
				prev = this.CurrentPageIndex;
			else 
				prev = this.CurrentPageIndex - 1 ;

			int next = 0;
			if (this.CurrentPageIndex == this.PageCount || this.PageCount == 0)
				next = this.CurrentPageIndex;
			else
				next = this.CurrentPageIndex + 1;

			render.wl("");
			render.iw("<table width='100%' border='0' cellpadding='0' cellspacing='0'" + (lo.Section508Compliant? " summary=''" : "") + "><tr><td align=");
			render.w(this.Alignment.ToString());
			render.w(" style=\"" + render.writeStyles(Style,"") + "\">");
			if ((!Style.IsFontEmpty() || (Style.ForeColor!=System.Drawing.Color.Empty && Style.ForeColor!=System.Drawing.Color.Transparent))) 
			{
				render.w("<font style='");
				if (!Style.IsFontEmpty()) render.w(render.WriteFont(Style.Font,""));
				if (Style.ForeColor!=System.Drawing.Color.Empty) render.w("color:" + render.writeColor(Style.ForeColor) + ";");
				render.w("'>");
			}			
			if (this.Pattern!=null && this.Pattern.Length>0) 
			{
				System.Text.StringBuilder sb=new System.Text.StringBuilder();

				if (this.StyleMode==PagerStyleMode.Numeric) 
				{
					for (int i=1;i<=this.PageCount;i++) 
					{
						if (this.CurrentPageIndex!=i) 
						{
							sb.Append("<a href=\"");
							sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
							sb.Append("\"");
							if(this.ChangeLinksColor)
							{
								sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
							}
							sb.Append(">");
							sb.Append(i.ToString());
							sb.Append("</a> ");
						}
						else
						{
							sb.Append(i.ToString());
							sb.Append(" ");
						}
					}//end of for
				}//end of Numeric
				else
				{
					if (this.StyleMode==PagerStyleMode.CustomLabels && this.CustomLabels!=null) 
					{
						System.Collections.IEnumerator enumerator=this.CustomLabels.GetEnumerator();

						for (int i=1;i<=this.PageCount && enumerator.MoveNext() ;i++) 
						{
							if (this.CurrentPageIndex!=i) 
							{
								sb.Append("<a href=\"");
								sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
								sb.Append("\"");
								if(this.ChangeLinksColor)
								{
									sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
								}
								sb.Append(">");
								sb.Append(enumerator.Current.ToString());
								sb.Append("</a> ");
							}
							else
							{
								sb.Append(enumerator.Current.ToString());
								sb.Append(" ");
							}
						}//end of for
					}
					else
					{
						if (this.StyleMode==PagerStyleMode.PrevNext) 
						{
							sb.Append(this.CurrentPageIndex.ToString());
							sb.Append(" " + SR.GetString("PagerOf") + " " );
							sb.Append(this.PageCount.ToString());
							sb.Append(" &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; ");
							if (this.CurrentPageIndex!=prev) 
							{
								sb.Append("<a href=\"");
								sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + prev.ToString()));
								sb.Append("\"");
								if(this.ChangeLinksColor)
								{
									sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
								}
								sb.Append(">");
								sb.Append(this.PrevText);
								sb.Append("</a> ");
							}
							else
							{
								sb.Append(this.PrevText);
								sb.Append(" ");
							}
							
							if (this.CurrentPageIndex!=next) 
							{
								sb.Append("<a href=\"");
								sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + next.ToString()));
								sb.Append("\"");
								if(this.ChangeLinksColor)
								{
									sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
								}
								sb.Append(">");
								sb.Append(this.NextText);
								sb.Append("</a> ");
							}
							else
							{
								sb.Append(this.NextText);
								sb.Append(" ");
							}

						}//end of PrevNext
						else
						{
							if (this.StyleMode==PagerStyleMode.QuickPages) 
							{
								for(int i=this.CurrentPageIndex-this.QuickPages;i<this.CurrentPageIndex;i++)
								{
									if (i>0) 
									{
										sb.Append("<a href=\"");
										sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
										sb.Append("\"");
										if(this.ChangeLinksColor)
										{
											sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
										}
										sb.Append(">");
										sb.Append(i.ToString());
										sb.Append("</a> ");
									}
								}
								sb.Append(this.CurrentPageIndex.ToString());
								sb.Append(" ");
								for(int i=this.CurrentPageIndex+1;i<=this.CurrentPageIndex+this.QuickPages;i++)
								{
									if (i<=this.PageCount) 
									{						
										sb.Append("<a href=\"");
										sb.Append(lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "Page:" + i.ToString()));
										sb.Append("\"");
										if(this.ChangeLinksColor)
										{
											sb.Append(" style='color:#" + render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()) + "'");
										}
										sb.Append(">");
										sb.Append(i.ToString());
										sb.Append("</a> ");
									}
								}//end of for
							}//end of QuickPages
							else
							{
								if (this.StyleMode==PagerStyleMode.ComboBox) 
								{
									//prepare for combo box
									string js=lo.Grid.Page.GetPostBackClientHyperlink(lo.Grid, "");
									//fill in the page argument
									js=js.Replace("''","'Page:'+(this.selectedIndex+1).toString()");

									sb.Append("<select onchange=\"" + js + "\">");

									for (int i=0 ; i<this.PageCount ; i++) 
									{
										sb.Append("<option");
										if (i+1==this.CurrentPageIndex) 
										{
											sb.Append(" selected");
										}
										sb.Append(">");
										sb.Append((i+1).ToString());
									}
									//done
									sb.Append("</select>");
								}//end of if
							}//end of else
						}//end of inner else
					}//end of outer else
				}//end of outer else

				//process the pattern 
				string newPattern=this.Pattern;

				//if pattern has [default], replace with sb
				if (newPattern.IndexOf(defaultPattern)>=0) 
				{
					newPattern=newPattern.Replace(defaultPattern,sb.ToString());
				}

				//if pattern has [currentpageindex], replace with CurrentPageIndex
				if (newPattern.IndexOf(currentIndexPattern)>=0) 
				{
					newPattern=newPattern.Replace(currentIndexPattern,this.CurrentPageIndex.ToString());
				}

				//if pattern has [pagecount], replace with PageCount 
				if (newPattern.IndexOf(pageCountPattern)>=0) 
				{
					newPattern=newPattern.Replace(pageCountPattern,this.PageCount.ToString());
				}

				//if pattern has [pagesize], replace with PageSize
				if (newPattern.IndexOf(pageSizePattern)>=0) 
				{
					newPattern=newPattern.Replace(pageSizePattern,this.PageSize.ToString());
				}

				render.w(newPattern);
			}//end of if PageNavigationText
			else
			{
				render.w("");
			}

			if ((!Style.IsFontEmpty() || (Style.ForeColor!=System.Drawing.Color.Empty && Style.ForeColor!=System.Drawing.Color.Transparent))) render.w("</font>");
			render.iw("</td></tr></table>");
			render.wl("");
		}//end of RenderPagerDnLvl
		#endregion

		#region ViewState Methods

		/// <summary>
		/// This method has been overriden to serialize any properties which have been designated to track ViewState. 
		/// </summary>
		/// <returns>Object containing the state of the tracked properties.</returns>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object SaveViewState() 
		{
			Object style = null;
			ArrayList labels = null;

			// save the viewstate of the derived class and the 
			// StateBag stored inside of WebComponentBase.
			Object myState=base.SaveViewState();

			if (this.HasStyle) 
			{
				// If the style has been set, get its ViewState.
				style=((IStateManager)this.Style).SaveViewState();
			}

			if (this.customLabels!=null) 
			{
				//CustomLabels has currently been set, try to serialize the labels.
				labels = new ArrayList();
				System.Collections.IEnumerator enumerator=this.customLabels.GetEnumerator();

				enumerator.Reset();

				//add each label if it is a string to list
				while(enumerator.MoveNext()) 
				{
					if (enumerator.Current is string)  
					{ 
						labels.Add(enumerator.Current);  
					}
					else  
					{
						//a label which is not a string can't be serialized,
						//clear the existing list;
						labels.Clear();
						break;
					}
				}
				if(labels!=null && labels.Count==0)  
				{
					labels=null;
				}
			}
			if(myState != null || style != null || labels != null) 
			{
				//return a viewstate based upon our base classes 
				//we always return an Object array which contains the StateBag from
				//WebComponentBase, the exposed style and the serializable custom labels
				return new object[]  {myState, style, labels};
			}

			return null;
		}//end of SaveViewState

		/// <summary>
		/// This method has been overriden to restore the state of any properties which have been designated to track ViewState.
		/// </summary>
		/// <param name="savedState">An Object which contains the state to restore the tracked properties.</param>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override void LoadViewState(object savedState) 
		{
			object[] myState = null;

			if(savedState != null) 
			{
				//convert the savedState to the format we know we saved as
				//when we restore the state, the savedState is an Object array
				myState = ((Object[])savedState);

				if(myState.Length != 3)  
				{
					throw new ArgumentException("Invalid ViewState");
				}
				
				//if the saved viewstate has an object in the first slot, then there is
				//a base state, so we need to load it
				if(myState[0] != null) 
				{
					base.LoadViewState(myState[0]);
				}
				
				//if the saved viewstate has an object in the second slot, 
				//we know it was our style which has been saved, 
				//so reload it into our style
				if(myState[1] != null) 
				{
					((IStateManager)this.Style).LoadViewState(myState[1]);
				}

				//if the saved viewstate has an object in the third slot, we know the 
				//custom labels had been serialized at save time, so reload it into our object .
				if(myState[2] != null)  
				{
					this.customLabels=(ArrayList)myState[2];
				}
			}
		}//end of LoadViewState

		/// <summary>
		/// This method has been overriden to call the TrackViewState on any objects that we may hold internally which have the potential to track ViewState.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override void TrackViewState() 
		{
			//track the state of WebComponentBase
			base.TrackViewState();

			//track the ViewState of the style
			if (this.HasStyle) 
			{
				((IStateManager)this.Style).TrackViewState();
			}

			//track the ViewState of the custom labels
			if (this.customLabels!=null) 
			{
				if (this.customLabels is IStateManager)
					((IStateManager)this.customLabels).TrackViewState();
			}

		} // end of TrackViewState method
		#endregion

		#region Transaction Reset Methods

		/// <summary>
		/// This method was overriden to take a snapshot of all the current property values in tracked classes.
		/// This is similar to what is done with the ViewState. The CreateBackup call is made at the completion of a successful 
		/// transaction and property values are stored in memory for a potential rollback operation.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void CreateBackup()
		{
			// cascade the call first to the base WebComponentBase 
			// class so it can backup what is in its ViewState.
			base.CreateBackup();

			// backup the property values of the style.
			if (this.HasStyle)
				this.Style.CreateBackup(); 

			return;
		}


		/// <summary>
		///	This method was overriden to merge back all the properties that have accumulated in the property that tracks ViewState.
		/// It merges them with the values that are stored in memory by the CreateBackup method.
		/// If there are no memory values, it merges with the values that were stored in the viewstate at the time the CreateBackup was called.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void Commit()
		{
			// cascade the call first to the base WebComponentBase so it can commit itself.
			base.Commit();

			if(this.HasStyle)
				this.Style.Commit();

			return;
		}


		/// <summary>
		/// This method is called if a transaction needs to be rolled back. The method cascades the rollback to nested classes and the base WebComponentBase to allow them to roll back to the state they were when CreateBackup was called the last time. 
		/// If there are absolutely no memory backups of the state, a rolled back state is reconstructed from the viewstate which was stored in the viewstate the last time the CreateBackup() was called.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void Rollback()
		{
			base.Rollback();
			
			// Cascade the rollback call to the style object.
			if( this.HasStyle)
				this.Style.Rollback();
			return;
		}

		#endregion

	}
}
