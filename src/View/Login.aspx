<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="ContratoZennono.View.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Login</title>
</head>
<body>
    <form id="Form1" runat="server">
        <h1>Contrato Zennono</h1>
        <div id="divAlert" runat="server" visible="false"><asp:Label ID="lbAlert" runat="server" /></div>
        <p><label for="txbUser">E-mail</label> <input type="email" id="txbUser" runat="server" /></p>
        <p><label for="txbPass">Senha</label> <input type="password" id="txbPass" runat="server" /></p>
        <p><asp:Button ID="btnLogin" runat="server" Text="Entrar" OnClick="btnLogin_click" /></p>
        <p><a href="Singin.aspx">Solicitar acesso</a> | <a href="Forgot.aspx">Esqueci minha senha</a></p>
    </form>
</body>
</html>
