<%@ Page Language="C#" %>
<%@ Register TagPrefix="igtbl" Namespace="Infragistics.WebUI.UltraWebGrid" Assembly="Infragistics.WebUI.UltraWebGrid" %>
<script runat="server">
	// With ?downlevel in the query string the page writes for down-level browsers.
	protected override HtmlTextWriter CreateHtmlTextWriter( System.IO.TextWriter writer )
	{
		if ( Request.Url.Query.IndexOf( "downlevel" ) >= 0 )
			return new Html32TextWriter( writer );
		return base.CreateHtmlTextWriter( writer );
	}

	// The rows are filled once; postbacks get them back from view state.
	void Page_Load( object sender, EventArgs e )
	{
		if ( IsPostBack )
			return;
		string[] names = { "Ada", "Brian", "Carla", "Dmitri", "Elena", "Farid", "Grace", "Hiro" };
		for ( int i = 0; i < names.Length; i++ )
		{
			UltraGridRow row = new UltraGridRow();
			Grid1.Rows.Add( row );
			row.Cells.FromKey( "ID" ).Value = i + 1;
			row.Cells.FromKey( "Price" ).Value = 9.5 * ( i + 1 );
			row.Cells.FromKey( "Name" ).Value = names[i];
		}
		Grid1.Rows[0].Cells.FromKey( "Name" ).Activate();
	}
</script>
<!DOCTYPE html>
<html>
<head><title>Grid example</title></head>
<body>
<form id="form1" runat="server">
	<igtbl:UltraWebGrid ID="Grid1" runat="server">
		<DisplayLayout>
			<Pager AllowPaging="true" PageSize="3" PagerAppearance="Both" />
			<AddNewBox Hidden="false" Prompt="Add a row" />
			<FrameStyle BorderWidth="1px" BorderStyle="Solid" BorderColor="Gray" />
			<HeaderStyle BackColor="LightGray" Font-Bold="true" />
		</DisplayLayout>
		<Bands>
			<igtbl:UltraGridBand DataKeyField="ID">
				<Columns>
					<igtbl:UltraGridColumn Key="ID" BaseColumnName="ID" HeaderText="ID" />
					<igtbl:UltraGridColumn Key="Price" BaseColumnName="Price" HeaderText="Price" Format="0.00" />
					<igtbl:TemplatedColumn Key="Name" BaseColumnName="Name" HeaderText="Name">
						<CellTemplate><b><%# Container.Cell.Text %></b></CellTemplate>
					</igtbl:TemplatedColumn>
				</Columns>
			</igtbl:UltraGridBand>
		</Bands>
	</igtbl:UltraWebGrid>
</form>
</body>
</html>
