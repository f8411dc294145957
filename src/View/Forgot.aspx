<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Forgot.aspx.cs" Inherits="ContratoZennono.View.Forgot" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Esqueci minha senha</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Esqueci minha senha</h1>
        <div id="divError" runat="server" visible="false"><asp:Label ID="lbError" runat="server" /></div>
        <p>CPF: <input type="text" id="txbCPF" runat="server" /></p>
        <p>E-mail: <input type="email" id="txbEmail" runat="server" /></p>
        <p><asp:Button ID="btnSend" runat="server" Text="Enviar nova senha" OnClick="btnEnviar_ServerClick" /></p>
        <p><a href="Login.aspx">Voltar ao login</a></p>
    </form>
</body>
</html>
