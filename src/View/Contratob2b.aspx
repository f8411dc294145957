<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Contratob2b.aspx.cs" Inherits="ContratoZennono.View.Contratob2b" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Contrato B2B</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p>
            <a href="Index.aspx">Contrato VN</a> <a href="Contratovd.aspx">Contrato VD</a> <a href="Contratob2b.aspx">Contrato B2B</a>
            <a id="MenuAdm1" runat="server" href="Config.aspx" visible="false">Modelos</a>
            <a id="MenuAdm2" runat="server" href="Usuarios.aspx" visible="false">Usuários</a>
            <a href="ChangePassword.aspx">Alterar senha</a>
        </p>
        <h1>Proposta de venda B2B</h1>
        <h2>Cliente</h2>
        <p>Nome: <input type="text" id="txbCliente" runat="server" /></p>
        <p>CPF/CNPJ: <input type="text" id="txbCPFCNPJ" runat="server" /></p>
        <p>Celular: <input type="text" id="telefone1" runat="server" /></p>
        <p>Telefone: <input type="text" id="telefone2" runat="server" /></p>
        <p>E-mail: <input type="email" id="txbEmail" runat="server" /></p>
        <p>CEP: <input type="text" id="txbCEP" runat="server" /></p>
        <p>Logradouro: <input type="text" id="txbEndereco" runat="server" /></p>
        <p>Número: <input type="number" id="txbNumero" runat="server" /></p>
        <p>Bairro: <input type="text" id="txbBairro" runat="server" /></p>
        <p>Complemento: <input type="text" id="txbComplemento" runat="server" /></p>
        <p>Cidade: <input type="text" id="txbCidade" runat="server" /></p>
        <p>Estado: <input type="text" id="txbEstado" runat="server" /></p>
        <h2>Isenções</h2>
        <p><asp:CheckBox ID="CheckBox0" runat="server" Text="ICMS versão" /> <asp:CheckBox ID="CheckBox1" runat="server" Text="ICMS opcionais" /></p>
        <p><asp:CheckBox ID="CheckBox2" runat="server" Text="IPI versão" /> <asp:CheckBox ID="CheckBox3" runat="server" Text="IPI opcionais" /></p>
        <h2>Veículo</h2>
        <p>Veículo: <asp:DropDownList ID="ddlModels" runat="server" /></p>
        <p>Quantidade: <input type="number" id="txbQtde" runat="server" /></p>
        <p>Cor: <input type="text" id="txbCor" runat="server" /></p>
        <p>Opcionais: <input type="text" id="txbOpcional" runat="server" /></p>
        <p>Preço unitário: <input type="text" id="txbPreçoUnitario" runat="server" /></p>
        <p>Preço total: <input type="text" id="txbPreçoTotal" runat="server" /></p>
        <p>Concessionária de entrega: <input type="text" id="txbConcess" runat="server" /></p>
        <p>
            <asp:Button ID="btnContrato" runat="server" Text="Gerar proposta" OnClick="Button3_Click" />
            <asp:Button ID="Button2" runat="server" Text="Ir para o login" OnClick="Button2_Click" />
        </p>
    </form>
</body>
</html>
