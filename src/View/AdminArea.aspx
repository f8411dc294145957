<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminArea.aspx.cs" Inherits="ContratoZennono.View.AdminArea" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Área administrativa</title>
</head>
<body>
    <form id="Form1" runat="server">
        <h1>Área administrativa</h1>
        <ul>
            <li><a href="Index.aspx">Contrato VN</a></li>
            <li><a href="Contratovd.aspx">Contrato VD</a></li>
            <li><a href="Contratob2b.aspx">Contrato B2B</a></li>
            <li><a href="Config.aspx">Modelos</a></li>
            <li><a href="Usuarios.aspx">Usuários</a></li>
            <li><a href="ChangePassword.aspx">Alterar senha</a></li>
            <li><a href="Login.aspx">Sair</a></li>
        </ul>
    </form>
</body>
</html>
