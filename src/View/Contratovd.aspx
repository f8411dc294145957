<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Contratovd.aspx.cs" Inherits="ContratoZennono.View.Contratovd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Contrato VD</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p>
            <a href="Index.aspx">Contrato VN</a> <a href="Contratovd.aspx">Contrato VD</a> <a href="Contratob2b.aspx">Contrato B2B</a>
            <a id="MenuAdm1" runat="server" href="Config.aspx" visible="false">Modelos</a>
            <a id="MenuAdm2" runat="server" href="Usuarios.aspx" visible="false">Usuários</a>
            <a href="ChangePassword.aspx">Alterar senha</a> <a href="Login.aspx">Sair</a>
        </p>
        <h1>Contrato de venda direta (VD)</h1>
        <h2>Cliente</h2>
        <p>Vendedor: <input type="text" id="txbVendedor" runat="server" /></p>
        <p>Cliente: <input type="text" id="txbCliente" runat="server" /></p>
        <p>Razão social: <input type="text" id="txbRazaoSocial" runat="server" /></p>
        <p>Telefone: <input type="text" id="telefone1" runat="server" /></p>
        <p>E-mail: <input type="email" id="txbEmail" runat="server" /></p>
        <p>CPF/CNPJ: <input type="text" id="txbCPFCNPJ" runat="server" /></p>
        <p>Inscrição estadual: <input type="text" id="txbInscricao" runat="server" /></p>
        <p>CEP: <input type="text" id="txbCEP" runat="server" /></p>
        <p>Endereço: <input type="text" id="txbEndereco" runat="server" /></p>
        <p>Número: <input type="text" id="txbNumero" runat="server" /></p>
        <p>Bairro: <input type="text" id="txbBairro" runat="server" /></p>
        <p>Complemento: <input type="text" id="txbComplemento" runat="server" /></p>
        <p>Cidade: <input type="text" id="txbCidade" runat="server" /></p>
        <p>Estado: <input type="text" id="txbEstado" runat="server" /></p>
        <h2>Veículo</h2>
        <p>Categoria: <input type="text" id="txbCategoria" runat="server" /></p>
        <p>Desconto (%): <input type="text" id="txbDesconto" runat="server" /></p>
        <p>Modelo: <asp:DropDownList ID="ddlModels" runat="server" /></p>
        <p>Quantidade: <input type="number" id="txbQtde" runat="server" /></p>
        <p>Ano: <input type="number" id="txbAno" runat="server" /> Modelo: <input type="number" id="txbModelo" runat="server" /></p>
        <p>Cor: <input type="text" id="txbCor" runat="server" /></p>
        <p>Opcionais: <input type="text" id="txbOpcional" runat="server" /></p>
        <p>Cortesia: <input type="text" id="txbCortesia" runat="server" /></p>
        <p>Observação: <input type="text" id="txbObservacao" runat="server" /></p>
        <h2>Pagamento</h2>
        <p>Preço público: <input type="text" id="txbPrecoPublico" runat="server" /></p>
        <p>Preço de venda: <input type="text" id="txbPrecoVenda" runat="server" /></p>
        <p>Data da compra: <input type="date" id="txbDataCompra" runat="server" /></p>
        <p>Prazo de entrega (dias): <input type="number" id="txbPrazo" runat="server" /></p>
        <p>Concessionária: <input type="text" id="txbLoja" runat="server" /></p>
        <p>Forma de pagamento: <input type="text" id="txbPagamento" runat="server" /></p>
        <h2>Seminovo</h2>
        <p><asp:CheckBox ID="VeiculoSeminovo" runat="server" Text="Veículo seminovo na troca" AutoPostBack="true" /></p>
        <p>Placa: <input type="text" id="placaUsado" runat="server" disabled="disabled" /></p>
        <p>Valor da avaliação: <input type="text" id="valorAvaliacao" runat="server" disabled="disabled" /></p>
        <p>Data da avaliação: <input type="date" id="dtAvaliacao" runat="server" disabled="disabled" /></p>
        <p><asp:Button ID="btnContrato" runat="server" Text="Gerar contrato" OnClick="BtnGerar_Click" /></p>
    </form>
</body>
</html>
