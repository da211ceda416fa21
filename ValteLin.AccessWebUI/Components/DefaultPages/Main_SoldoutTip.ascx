<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Main_SoldoutTip.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Main_SoldoutTip" %>
<div id="soldout">
    <p>本次团购已卖光或已结束，订阅后可及时收到新团购信息。</p>
    <asp:TextBox ID="txtSubscribeEmail" runat="server" />
    <ajaxToolkit:TextBoxWatermarkExtender ID="txtSubscribeEmail_TextBoxWatermarkExtender" runat="server" TargetControlID="txtSubscribeEmail" WatermarkText="输入Email" />
    <asp:Button ID="btnSubscribeSubmit" runat="server" Text="订阅" CausesValidation="false" />
</div>
