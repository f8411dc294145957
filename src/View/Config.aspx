<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Config.aspx.cs" Inherits="ContratoZennono.View.Config" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Modelos</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            <a href="Index.aspx">Contrato VN</a> <a href="Contratovd.aspx">Contrato VD</a> <a href="Contratob2b.aspx">Contrato B2B</a>
            <a id="MenuAdm1" runat="server" href="Config.aspx" visible="false">Modelos</a>
            <a id="MenuAdm2" runat="server" href="Usuarios.aspx" visible="false">Usuários</a>
            <a href="ChangePassword.aspx">Alterar senha</a> <a href="Login.aspx">Sair</a>
        </p>
        <h1>Modelos de veículo</h1>
        <div id="divAlert" runat="server" visible="false"><asp:Label ID="lbAlert" runat="server" /></div>
        <table border="1">
            <thead><asp:Literal ID="litTableHeader" runat="server" /></thead>
            <tbody><asp:Literal ID="litTableBody" runat="server" /></tbody>
        </table>
        <h2>Incluir</h2>
        <p>Modelo: <input type="text" id="txbModelo" runat="server" /> <asp:Button ID="btnIncluir" runat="server" Text="Incluir" OnClick="btnIncluir_Click" /></p>
        <h2>Excluir</h2>
        <p><asp:DropDownList ID="ddlExec" runat="server" /> <asp:Button ID="Button1" runat="server" Text="Excluir" OnClick="btnDelete_Click" /></p>
    </form>
</body>
</html>
