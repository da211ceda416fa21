<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Main_ComeSoonCities.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.Main_ComeSoonCities" %>
<asp:DropDownList ID="ddlCity" runat="server" DataSourceID="adsCity" DataTextField="CityName" DataValueField="CityID" OnDataBound="ddlCity_DataBound" />
<asp:AccessDataSource ID="adsCity" runat="server" DataFile="~/App_Data/ValteLin.mdb" SelectCommand="SELECT [CityID], [CityName] FROM [S_City] ORDER BY [CityID]" />
