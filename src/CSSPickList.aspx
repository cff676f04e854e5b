<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CSSPickList.aspx.cs" Inherits="Pick_List_Test.CSSPickList" %>
<%@ Register TagPrefix="scs" Namespace="SCS.Web.UI.WebControls" Assembly="Pick_List_Test" %>
<!DOCTYPE html>
<html>
<head>
	<title>Pick List Test</title>
	<style>
		.pickList { width: 200px; height: 120px; font-family: sans-serif; }
	</style>
</head>
<body>
	<form id="form1" runat="server">
		<scs:PickList ID="PickList1" runat="server" CssClass="pickList" />
		<asp:Button ID="Button1" runat="server" Text="Submit" OnClick="Button1_Click" />
		<asp:Literal ID="Literal1" runat="server" EnableViewState="false" />
	</form>
</body>
</html>
