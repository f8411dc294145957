<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResultContratoVN.aspx.cs" Inherits="ContratoZennono.View.Result.ResultContratoVN" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato de venda de veículo novo</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p><a href="../Index.aspx">Voltar ao formulário</a></p>
        <h1>Contrato de compra e venda de veículo novo</h1>
        <p>Data: <asp:Label ID="lbDataAtual" runat="server" /></p>
        <h2>Comprador</h2>
        <p>Cliente: <asp:Label ID="lbCliente" runat="server" /></p>
        <p>RG: <asp:Label ID="lbRg" runat="server" /></p>
        <p>CPF/CNPJ: <asp:Label ID="lbCpf" runat="server" /></p>
        <p>Endereço: <asp:Label ID="lbEndereco" runat="server" /></p>
        <p>Telefone: <asp:Label ID="lbTelefone" runat="server" /></p>
        <p>E-mail: <asp:Label ID="lbEmail" runat="server" /></p>
        <p>Vendedor: <asp:Label ID="lbVendedor" runat="server" /></p>
        <h2>Veículo</h2>
        <p>Veículo: <asp:Label ID="lbVeiculo" runat="server" /></p>
        <p>Ano/Modelo: <asp:Label ID="lbAnoModelo" runat="server" /></p>
        <p>Cor: <asp:Label ID="lbCor" runat="server" /></p>
        <p>Opcionais: <asp:Label ID="lbOpc" runat="server" /></p>
        <p>Cortesia: <asp:Label ID="lbCortesia" runat="server" /></p>
        <p>Observação: <asp:Label ID="lbObs" runat="server" /></p>
        <h2>Pagamento</h2>
        <p>Prazo de entrega (dias): <asp:Label ID="lbPrazo" runat="server" /></p>
        <p>Valor do veículo: <asp:Label ID="lbValorVeiculo" runat="server" /></p>
        <p>Sinal: <asp:Label ID="lbSinal" runat="server" /></p>
        <p>Tributos de comercialização: <asp:Label ID="lbtributo" runat="server" /></p>
        <p>Placa do seminovo: <asp:Label ID="lbPlacaSeminovo" runat="server" /></p>
        <p>Valor da avaliação: <asp:Label ID="lbValorSeminovo" runat="server" /></p>
        <p>Data da avaliação: <asp:Label ID="lbDataAvaliacao" runat="server" /></p>
        <h2>Declarações sobre o seminovo</h2>
        <p><asp:CheckBox ID="cbGarantia" runat="server" Text="Procedência garantida" /></p>
        <p><asp:CheckBox ID="cbDebitoMultas" runat="server" Text="Débito de multas" />: <asp:Label ID="lbMultas" runat="server" /></p>
        <p><asp:CheckBox ID="cbDebitosImpostos" runat="server" Text="Débito de impostos" />: <asp:Label ID="lbTaxas" runat="server" /></p>
        <p><asp:CheckBox ID="cbAliencacao" runat="server" Text="Alienação" /></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="Existência de limitação" /></p>
        <h2>Termo de entrega do seminovo</h2>
        <p>Cliente: <asp:Label ID="lbCliente2" runat="server" /></p>
        <p>Placa: <asp:Label ID="lbPlacaSeminovo2" runat="server" /></p>
        <p>Valor: <asp:Label ID="lbValorSeminovo2" runat="server" /></p>
        <p>Data da avaliação: <asp:Label ID="lbDataAvaliacao2" runat="server" /></p>
        <p>Data: <asp:Label ID="lbDataAtual2" runat="server" /></p>
        <p>Assinatura do comprador: ______________________________</p>
        <p>Assinatura do vendedor: ______________________________</p>
    </form>
</body>
</html>
