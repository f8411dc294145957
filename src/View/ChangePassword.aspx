<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="ContratoZennono.View.ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Alterar senha</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p><a href="Index.aspx">Contrato VN</a> <a href="Contratovd.aspx">Contrato VD</a> <a href="Contratob2b.aspx">Contrato B2B</a> <a href="Login.aspx">Sair</a></p>
        <h1>Alterar senha</h1>
        <div id="divAlert" runat="server" visible="false"><asp:Label ID="lbAlert" runat="server" /></div>
        <p>Senha atual: <input type="password" id="txbSenha" runat="server" /></p>
        <p>Nova senha: <input type="password" id="txbSenhaNova" runat="server" /></p>
        <p>Confirmação: <input type="password" id="txbSenhaConfirma" runat="server" /></p>
        <p><button id="btnEnviar" runat="server" onserverclick="BtnEnviar_Click">Alterar</button></p>
    </form>
</body>
</html>
