<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResultContratoVD.aspx.cs" Inherits="ContratoZennono.View.Result.ResultContratoVD" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Contrato de venda direta</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p><a href="../Contratovd.aspx">Voltar ao formulário</a></p>
        <h1>Contrato de venda direta</h1>
        <p>Data: <asp:Label ID="lbDataAtual" runat="server" /></p>
        <h2>Comprador</h2>
        <p>Cliente: <asp:Label ID="lbNomeCliente" runat="server" /></p>
        <p>Empresa: <asp:Label ID="lbEmpresa" runat="server" /></p>
        <p>CPF/CNPJ: <asp:Label ID="lbCnpj" runat="server" /></p>
        <p>Inscrição estadual: <asp:Label ID="lbInscricaoEstadual" runat="server" /></p>
        <p>Telefone: <asp:Label ID="lbTel" runat="server" /></p>
        <p>E-mail: <asp:Label ID="lbEmail" runat="server" /></p>
        <p>Endereço: <asp:Label ID="lbEndereco" runat="server" /></p>
        <p>Cidade: <asp:Label ID="lbCidade" runat="server" /> Estado: <asp:Label ID="lbEstado" runat="server" /></p>
        <p>Vendedor: <asp:Label ID="lbVendedor" runat="server" /></p>
        <h2>Veículo</h2>
        <p>Categoria: <asp:Label ID="lbCategoria" runat="server" /></p>
        <p>Modelo: <asp:Label ID="lbModelo" runat="server" /></p>
        <p>Quantidade: <asp:Label ID="lbQtd" runat="server" /></p>
        <p>Cor: <asp:Label ID="lbCor" runat="server" /></p>
        <p>Ano/Modelo: <asp:Label ID="lbAnoModelo" runat="server" /></p>
        <p>Opcionais: <asp:Label ID="lbOpcionais" runat="server" /></p>
        <p>Cortesia: <asp:Label ID="lbCortesia" runat="server" /></p>
        <p>Observação: <asp:Label ID="lbObs" runat="server" /></p>
        <h2>Pagamento</h2>
        <p>Valor total: <asp:Label ID="lbValorTotal" runat="server" /></p>
        <p>Desconto (%): <asp:Label ID="lbDesconto" runat="server" /></p>
        <p>Valor total com desconto: <asp:Label ID="lbValorTotalDesconto" runat="server" /></p>
        <p>Data da compra: <asp:Label ID="lbDataCompra" runat="server" /></p>
        <p>Prazo de entrega (dias): <asp:Label ID="lbPrazo" runat="server" /></p>
        <p>Concessionária: <asp:Label ID="lbConcessionaria" runat="server" /></p>
        <p>Forma de pagamento: <asp:Label ID="lbFormaPagamento" runat="server" /></p>
        <h2>Seminovo</h2>
        <p>Placa: <asp:Label ID="lbPlacaSeminovo" runat="server" /></p>
        <p>Valor: <asp:Label ID="lbValorSeminovo" runat="server" /></p>
        <p>Data da avaliação: <asp:Label ID="lbDataAvaliacao" runat="server" /></p>
        <p>Responsável: <asp:Label ID="lbNomeResponsavel" runat="server" /></p>
        <p>Assinatura de <asp:Label ID="lbNomeCliente2" runat="server" />: ______________________________</p>
    </form>
</body>
</html>
