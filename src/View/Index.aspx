<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="ContratoZennono.View.Index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato Zennono - Contrato VN</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p>
            <a href="Index.aspx">Contrato VN</a> <a href="Contratovd.aspx">Contrato VD</a> <a href="Contratob2b.aspx">Contrato B2B</a>
            <a id="MenuAdm1" runat="server" href="Config.aspx" visible="false">Modelos</a>
            <a id="MenuAdm2" runat="server" href="Usuarios.aspx" visible="false">Usuários</a>
            <a href="ChangePassword.aspx">Alterar senha</a> <a href="Login.aspx">Sair</a>
        </p>
        <h1>Contrato de venda de veículo novo (VN)</h1>
        <h2>Cliente</h2>
        <p>Vendedor: <input type="text" id="txbVendedor" runat="server" /></p>
        <p>Cliente: <input type="text" id="txbCliente" runat="server" /></p>
        <p>RG: <input type="text" id="txbRG" runat="server" /></p>
        <p>CPF/CNPJ: <input type="text" id="txbCPFCNPJ" runat="server" /></p>
        <p>Telefone: <input type="text" id="telefone1" runat="server" /></p>
        <p>E-mail: <input type="email" id="txbEmail" runat="server" /></p>
        <p>CEP: <input type="text" id="txbCEP" runat="server" /></p>
        <p>Endereço: <input type="text" id="txbEndereco" runat="server" /></p>
        <p>Número: <input type="text" id="txbNumero" runat="server" /></p>
        <p>Bairro: <input type="text" id="txbBairro" runat="server" /></p>
        <p>Complemento: <input type="text" id="txbComplemento" runat="server" /></p>
        <p>Cidade: <input type="text" id="txbCidade" runat="server" /></p>
        <p>Estado: <input type="text" id="txbEstado" runat="server" /></p>
        <h2>Veículo</h2>
        <p>Veículo: <asp:DropDownList ID="ddlModels" runat="server" /></p>
        <p>Ano: <input type="number" id="txbAno" runat="server" /></p>
        <p>Modelo: <input type="number" id="txbModelo" runat="server" /></p>
        <p>Cor: <input type="text" id="txbCor" runat="server" /></p>
        <p>Opcionais: <input type="text" id="txbOpcional" runat="server" /></p>
        <p>Cortesia: <input type="text" id="txbCortesia" runat="server" /></p>
        <p>Observação: <input type="text" id="txbObs" runat="server" /></p>
        <h2>Pagamento</h2>
        <p>Prazo de entrega (dias): <input type="number" id="txbPrazo" runat="server" /></p>
        <p>Valor do veículo: <input type="text" id="txbValorVeiculo" runat="server" /></p>
        <p>Sinal: <input type="text" id="txbSinal" runat="server" /></p>
        <p>Tributos de comercialização: <input type="number" id="txbValorTributos" runat="server" /></p>
        <p>Placa do seminovo: <input type="text" id="txbVeiculoSeminovo" runat="server" /></p>
        <p>Valor da avaliação: <input type="text" id="txbAvaliacao" runat="server" /></p>
        <p>Data da avaliação: <input type="date" id="txbDataAvaliacao" runat="server" /></p>
        <p>Loja:
            <select id="txbLoja" runat="server">
                <option>Zennono Centro</option>
                <option>Zennono Norte</option>
                <option>Zennono Sul</option>
            </select>
        </p>
        <h2>Seminovo na troca</h2>
        <p><asp:CheckBox ID="CheckBox0" runat="server" Text="Procedência" /></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="Débito de multas" AutoPostBack="true" /></p>
        <div id="divMultas" runat="server" visible="false">
            <p>Multas: <asp:TextBox ID="txbMultas" runat="server" /></p>
        </div>
        <p><asp:CheckBox ID="CheckBox2" runat="server" Text="Débito de impostos" /></p>
        <p>Taxa anual: <input type="text" id="txbTaxaAnual" runat="server" /></p>
        <p><asp:CheckBox ID="CheckBox3" runat="server" Text="Alienação" /></p>
        <p><asp:CheckBox ID="CheckBox4" runat="server" Text="Existência de limitação" AutoPostBack="true" /></p>
        <div id="divLimitacao" runat="server" visible="false">
            <p>Limitação: <input type="text" id="txbLimitacao" runat="server" /></p>
        </div>
        <p><asp:Button ID="btnContrato" runat="server" Text="Gerar contrato" OnClick="btnSalvar_Click" /></p>
    </form>
</body>
</html>
