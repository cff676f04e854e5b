<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Pick_List_Test._Default" %>
<%@ Register TagPrefix="scs" Namespace="SCS.Web.UI.WebControls" Assembly="Pick_List_Test" %>
<!DOCTYPE html>
<html>
<head>
	<title>Pick List Test</title>
</head>
<body>
	<form id="form1" runat="server">
		<scs:PickList ID="PickList1" runat="server" />
		<asp:Button ID="Button1" runat="server" Text="Submit" OnClick="Button1_Click" />
		<asp:Literal ID="Literal1" runat="server" EnableViewState="false" />
	</form>
</body>
</html>
