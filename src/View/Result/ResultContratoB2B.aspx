<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResultContratoB2B.aspx.cs" Inherits="ContratoZennono.View.Result.ResultContratoB2B" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Proposta de venda B2B</title>
</head>
<body>
    <form id="Form1" runat="server">
        <p><a href="../Contratob2b.aspx">Voltar ao formulário</a></p>
        <h1>Proposta de venda B2B</h1>
        <p>Data da proposta: <asp:Label ID="lbDataPropostaCompra" runat="server" /></p>
        <h2>Cliente</h2>
        <p>Nome: <asp:Label ID="lbNome" runat="server" /></p>
        <p>CPF/CNPJ: <asp:Label ID="lbCpf" runat="server" /></p>
        <p>Endereço: <asp:Label ID="lbEndereco" runat="server" /></p>
        <p>Bairro: <asp:Label ID="lbBairro" runat="server" /></p>
        <p>Cidade: <asp:Label ID="lbCidade" runat="server" /> Estado: <asp:Label ID="lbEstado" runat="server" /></p>
        <p>CEP: <asp:Label ID="lbCep" runat="server" /></p>
        <p>Celular: <asp:Label ID="lbCelular" runat="server" /></p>
        <p>Fax: <asp:Label ID="lbFax" runat="server" /></p>
        <p>E-mail: <asp:Label ID="lbEmail" runat="server" /></p>
        <h2>Isenções</h2>
        <p>ICMS versão: <asp:Label ID="lbICMSVersao" runat="server" /> ICMS opcionais: <asp:Label ID="lbICMSOpcionais" runat="server" /></p>
        <p>IPI versão: <asp:Label ID="lbIPIVersao" runat="server" /> IPI opcionais: <asp:Label ID="lbIPIOpcionais" runat="server" /></p>
        <h2>Veículo</h2>
        <p>Veículo: <asp:Label ID="lbVeiculo" runat="server" /></p>
        <p>Cor: <asp:Label ID="lbCor" runat="server" /></p>
        <p>Opcionais: <asp:Label ID="lbOpc" runat="server" /></p>
        <p>Valor unitário: <asp:Label ID="lbValorUnit" runat="server" /></p>
        <p>Quantidade: <asp:Label ID="lbQtd" runat="server" /></p>
        <p>Valor total: <asp:Label ID="lbValorTotal" runat="server" /></p>
        <h2>Faturamento</h2>
        <p>Valor total da proposta: <asp:Label ID="lbValorTotal2" runat="server" /></p>
        <p>Concessionária de entrega: <asp:Label ID="lbConcessionariaEntrega" runat="server" /></p>
    </form>
</body>
</html>
