<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Singin.aspx.cs" Inherits="ContratoZennono.View.Singin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Solicitar acesso</title>
</head>
<body>
    <form id="Form1" runat="server">
        <h1>Solicitar acesso</h1>
        <p>Nome: <input type="text" id="txbNome" runat="server" /></p>
        <p>E-mail: <input type="email" id="txbEmail" runat="server" /></p>
        <p>CPF: <input type="text" id="txbCPF" runat="server" /></p>
        <p>Loja:
            <select id="txbLoja" runat="server">
                <option>Zennono Centro</option>
                <option>Zennono Norte</option>
                <option>Zennono Sul</option>
            </select>
        </p>
        <p><asp:Button ID="btnSend" runat="server" Text="Enviar" OnClick="btnSend_Click" /></p>
        <p><a href="Login.aspx">Voltar ao login</a></p>
    </form>
</body>
</html>
