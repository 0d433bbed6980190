/*
 * Stores and queries NFe records in the NFe table through one shared Conexao object. Writes hand
 * Conexao lists of SqlParametros column/value pairs. Every update or delete targets a row by the
 * triple of number, ambiente and empresa that PreencheParametrosCondicionais builds. Reads take
 * one of three base SELECT texts (general, XML generation, DANFE printing) or an inline query,
 * append filters through ValidarString and return the resulting DataTable. PesquisarNumero gives
 * the next free number for an ambiente/empresa pair. The Salvar* methods later update only the
 * protocol, receipt or inutilização columns of a row that already exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MelviRo.Classes
{
    /// <summary>
    /// Each instance owns its own Conexao built from the "AlbeLixConnection" name, and all methods
    /// run through it. No other state is kept between calls, so the methods can be called in any
    /// order.
    /// </summary>
    public class nfeControl
    {
        // Cria um objeto para Conexão com o Banco.
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        // Álias da Tabela!
        private string sqlDefault = ""
                                  + "SELECT "
                                  + "      NF.NFeNumero, "
                                  + "      NF.NFeAmbiente, "
                                  + "      NF.NFeEmpresaID, "
                                  + "      NF.NFeSerie, "
                                  + "      NF.NFeFormaEmissao, "
                                  + "      NF.NFeFinalidadeEmissao, "
                                  + "      NF.NFeClienteID, "
                                  + "      C.ClienteNomeRazaoSocial, "
                                  + "      NF.NFeFornecedorID, "
                                  + "      F.FornecedorNomeRazaoSocial, "
                                  + "      NF.NFeDataEmissao,"
                                  + "      NF.NFeDataSaida, "
                                  + "      NF.NFeGrupoImpostoID, "
                                  + "      TGI.Tributo_Descricao, "
                                  + "      NF.NFeCFOP1, "
                                  + "      CF1.Descricao AS DescricaoCFOP1, "
                                  + "      NF.NFeCFOP2, "
                                  + "      CF2.Descricao AS DescricaoCFOP2, "
                                  + "      NF.NFeTotalServicos,"
                                  + "      NF.NFeTotalProdutos, "
                                  + "      NF.NFeTotalGeral, "
                                  + "      NF.NFeIcmsBaseCalculo, "
                                  + "      NF.NFeIcmsValor, "
                                  + "      NF.NFeIcmsSTBaseCalculo, "
                                  + "      NF.NFeIcmsSTValor,"
                                  + "      NF.NFeIpiBaseCalculo, "
                                  + "      NF.NFeIpiValor, "
                                  + "      NF.NFePisBaseCalculo, "
                                  + "      NF.NFePisValor, "
                                  + "      NF.NFePisSTBaseCalculo, "
                                  + "      NF.NFePisSTValor,"
                                  + "      NF.NFeCofinsBaseCalculo, "
                                  + "      NF.NFeCofinsValor, "
                                  + "      NF.NFeCofinsSTBaseCalculo, "
                                  + "      NF.NFeCofinsSTValor, "
                                  + "      NF.NFeIssqnBaseCalculo,"
                                  + "      NF.NFeIssqnValor, "
                                  + "      NF.NFeIbptTotalFederal, "
                                  + "      NF.NFeIbptTotalEstadual, "
                                  + "      NF.NFeIbptTotalMunicipal, "
                                  + "      NF.NFeIbptTotalGeral, "
                                  + "      NF.NFeVolume, "
                                  + "      NF.NFeTransportadoraID, "
                                  + "      TR.TransportadoraNomeRazaoSocial, "
                                  + "      NF.NFeRedespachoID, "
                                  + "      TRR.TransportadoraNomeRazaoSocial AS RedespachoNomeRazaoSocial, "
                                  + "      NF.NFeFretePorConta, "
                                  + "      NF.NFeEspecieID, "
                                  + "      E.EspecieDescricao, "
                                  + "      NF.NFePesoBruto, "
                                  + "      NF.NFePesoLiquido,"
                                  + "      NF.NFeMotorista, "
                                  + "      NF.NFePlaca, "
                                  + "      NF.NFeDescontoNota, "
                                  + "      NF.NFeDescontoItens, "
                                  + "      NF.NFeOutrasDespesas, "
                                  + "      NF.NFeValorSeguro, "
                                  + "      NF.NFeValorSeguro, "
                                  + "      NF.NFeValorFrete, "
                                  + "      NF.NFeInformacoesAdicionais, "
                                  + "      NF.NFeChaveAcesso, "
                                  + "      TGI.Tributo_Tipo, " // Conteúdo Usado Para Nota Conjugada.
                                  + "      NF.NFeDestinatarioPresenteLocal, "
                                  + "      NF.NFeProtolocoAutorizacao, "
                                  + "      NF.NFeDataHoraAutorizacao, "
                                  + "      NF.NFeMensagemIBPT, "
                                  + "      NF.NFeMensagemFixa, "
                                  + "      NF.NFePartilhaIcmsTotalFCP, "
                                  + "      NF.NFePartilhaIcmsTotalOrigem, "
                                  + "      NF.NFePartilhaIcmsTotalDestino ,"
                                  + "      NF.NFeMotivoInutilizacao, "
                                  + "      NF.NFeProtocoloInutilizacao, "
                                  + "      NF.NFeDataHoraInutilizacao "
                                  + "FROM ((((((((NFe NF "
                                  + "LEFT JOIN Clientes C ON NF.NFeClienteID = C.ClienteID)  "
                                  + "     LEFT JOIN Fornecedores F ON NF.NFeFornecedorID = F.FornecedorID) "
                                  + "LEFT JOIN Tributacao_GrupoImposto TGI ON NF.NFeGrupoImpostoID = TGI.Tributo_ID) "
                                  + "LEFT JOIN Cfops CF1 ON NF.NFeCFOP1 = CF1.Codigo) "
                                  + "LEFT JOIN Cfops CF2 ON NF.NFeCFOP2 = CF2.Codigo) "
                                  + "LEFT JOIN Transportadoras TR ON NF.NFeTransportadoraID = TR.TransportadoraID) "
                                  + "LEFT JOIN Transportadoras TRR ON NF.NFeRedespachoID = TRR.TransportadoraID) "
                                  + "LEFT JOIN Especies E ON NF.NFeEspecieID = E.EspecieID) ";

        /// <summary>
        /// Base query used to gather what XML generation needs. It takes the general query's note,
        /// tax and total columns and adds full address, document and city/state data for the
        /// client, the supplier and the carrier, plus the sending receipt. Cidades rows are joined
        /// to Estados through EstadoID to get the state code and abbreviation. Every join is a LEFT
        /// JOIN, so a note with no client, supplier or carrier still returns one row, with nulls in
        /// those columns. The text holds no WHERE, so the first filter appended through
        /// ValidarString opens the WHERE clause.
        /// </summary>
        private string sqlDefaultXml = ""
                                   + "SELECT "
                                   + "      NF.NFeNumero, "
                                   + "      NF.NFeAmbiente, "
                                   + "      NF.NFeEmpresaID, "
                                   + "      NF.NFeSerie, "
                                   + "      NF.NFeFormaEmissao, "
                                   + "      NF.NFeFinalidadeEmissao, "
                                   + "      NF.NFeClienteID, "
                                   + "      C.ClienteNomeRazaoSocial,"
                                   + "      C.ClienteFantasiaApelido, "
                                   + "      C.ClienteFonePrincipal, "
                                   + "      C.ClienteCep, "
                                   + "      C.ClienteEndereco, "
                                   + "      C.ClienteNumero, "
                                   + "      C.ClienteComplemento, "
                                   + "      C.ClienteBairro, "
                                   + "      C.ClienteCPFCNPJ, "
                                   + "      C.ClienteRGIE, "
                                   + "      C.ClienteCidadeID, "
                                   + "      CC.Nome AS CidadeCliente, "
                                   + "      EC.Codigo AS CodigoEstadoCliente,"
                                   + "      EC.Sigla AS UFCliente, "
                                   + "      C.ClienteTipoContribuinteIcms," // 1 Contribuinte, 2 Isento, 9 Não Contribuinte
                                   + "      C.ClienteConsumidorFinal,"       // 0 Não, 1 Sim
                                   + "      NF.NFeFornecedorID, "
                                   + "      F.FornecedorNomeRazaoSocial,"
                                   + "      F.FornecedorFantasiaApelido, "
                                   + "      F.FornecedorFonePrincipal, "
                                   + "      F.FornecedorCep, "
                                   + "      F.FornecedorEndereco, "
                                   + "      F.FornecedorNumero, "
                                   + "      F.FornecedorComplemento, "
                                   + "      F.FornecedorBairro, "
                                   + "      F.FornecedorCPFCNPJ, "
                                   + "      F.FornecedorRGIE, "
                                   + "      F.FornecedorCidadeID, "
                                   + "      CF.Nome AS CidadeFornecedor, "
                                   + "      EF.Codigo AS CodigoEstadoFornecedor,"
                                   + "      EF.Sigla AS UFFornecedor, "
                                   + "      F.FornecedorTipoContribuinteIcms,"
                                   + "      NF.NFeDestinatarioPresenteLocal,"      // 0 Não, 1 Sim
                                   + "      NF.NFeDataEmissao,"
                                   + "      NF.NFeDataSaida, "
                                   + "      NF.NFeGrupoImpostoID, "
                                   + "      TGI.Tributo_Descricao, "
                                   + "      NF.NFeCFOP1, "
                                   + "      CF1.Descricao AS DescricaoCFOP1, "
                                   + "      NF.NFeCFOP2, "
                                   + "      CF2.Descricao AS DescricaoCFOP2, "
                                   + "      NF.NFeTotalServicos,"
                                   + "      NF.NFeTotalProdutos, "
                                   + "      NF.NFeTotalGeral, "
                                   + "      NF.NFeIcmsBaseCalculo, "
                                   + "      NF.NFeIcmsValor, "
                                   + "      NF.NFeIcmsSTBaseCalculo, "
                                   + "      NF.NFeIcmsSTValor,"
                                   + "      NF.NFeIpiBaseCalculo, "
                                   + "      NF.NFeIpiValor, "
                                   + "      NF.NFePisBaseCalculo, "
                                   + "      NF.NFePisValor, "
                                   + "      NF.NFePisSTBaseCalculo, "
                                   + "      NF.NFePisSTValor,"
                                   + "      NF.NFeCofinsBaseCalculo, "
                                   + "      NF.NFeCofinsValor, "
                                   + "      NF.NFeCofinsSTBaseCalculo, "
                                   + "      NF.NFeCofinsSTValor, "
                                   + "      NF.NFeIssqnBaseCalculo,"
                                   + "      NF.NFeIssqnValor, "
                                   + "      NF.NFeIbptTotalFederal, "
                                   + "      NF.NFeIbptTotalEstadual, "
                                   + "      NF.NFeIbptTotalMunicipal, "
                                   + "      NF.NFeIbptTotalGeral, "
                                   + "      NF.NFeVolume, "
                                   + "      NF.NFeTransportadoraID, "
                                   + "      TR.TransportadoraNomeRazaoSocial, "
                                   + "      TR.TransportadoraCPFCNPJ, "
                                   + "      TR.TransportadoraRGIE, "
                                   + "      TR.TransportadoraCidadeID, "
                                   + "      CTR.Nome AS CidadeTransportadora, "
                                   + "      ETR.Sigla AS UFTransportadora, "
                                   + "      TR.TransportadoraFonePrincipal, "
                                   + "      TR.TransportadoraCEP, "
                                   + "      TR.TransportadoraEndereco, "
                                   + "      TR.TransportadoraNumero, "
                                   + "      TR.TransportadoraBairro, "
                                   + "      TR.TransportadoraPlaca, "
                                   + "      NF.NFeRedespachoID, "
                                   + "      TRR.TransportadoraNomeRazaoSocial AS RedespachoNomeRazaoSocial, "
                                   + "      NF.NFeFretePorConta, "
                                   + "      NF.NFeEspecieID, "
                                   + "      E.EspecieDescricao, "
                                   + "      NF.NFePesoBruto, "
                                   + "      NF.NFePesoLiquido,"
                                   + "      NF.NFeMotorista, "
                                   + "      NF.NFePlaca, "
                                   + "      NF.NFeDescontoNota, "
                                   + "      NF.NFeDescontoItens, "
                                   + "      NF.NFeOutrasDespesas, "
                                   + "      NF.NFeValorSeguro, "
                                   + "      NF.NFeValorSeguro, "
                                   + "      NF.NFeValorFrete, "
                                   + "      NF.NFeInformacoesAdicionais, "
                                   + "      NF.NFeChaveAcesso, "
                                   + "      TGI.Tributo_Tipo, " // Conteúdo Usado Para Nota Conjugada.
                                   + "      NF.NFeReciboEnvio ,"
                                   + "      NF.NFeMensagemFixa, "
                                   + "      NF.NFeMensagemIBPT, "
                                   + "      NF.NFePartilhaIcmsTotalFCP, "
                                   + "      NF.NFePartilhaIcmsTotalOrigem, "
                                   + "      NF.NFePartilhaIcmsTotalDestino " 
                                   + "FROM((((((((((((((NFe NF "
                                   + "LEFT JOIN Clientes C ON NF.NFeClienteID = C.ClienteID)  "
                                   + "LEFT JOIN Fornecedores F ON NF.NFeFornecedorID = F.FornecedorID)   "
                                   + "LEFT JOIN Tributacao_GrupoImposto TGI ON NF.NFeGrupoImpostoID = TGI.Tributo_ID)   "
                                   + "LEFT JOIN Cfops CF1 ON NF.NFeCFOP1 = CF1.Codigo) "
                                   + "LEFT JOIN Cfops CF2 ON NF.NFeCFOP2 = CF2.Codigo)  "
                                   + "LEFT JOIN Transportadoras TR ON NF.NFeTransportadoraID = TR.TransportadoraID)  "
                                   + "LEFT JOIN Cidades CTR ON TR.TransportadoraCidadeID = CTR.Codigo)  "
                                   + "LEFT JOIN Estados ETR ON CTR.EstadoID = ETR.Codigo)     "
                                   + "LEFT JOIN Transportadoras TRR ON NF.NFeRedespachoID = TRR.TransportadoraID)  "
                                   + "LEFT JOIN Especies E ON NF.NFeEspecieID = E.EspecieID)   "
                                   + "LEFT JOIN Cidades CC ON C.ClienteCidadeID = CC.Codigo) "
                                   + "LEFT JOIN Estados EC ON CC.EstadoID = EC.Codigo) "
                                   + "LEFT JOIN Cidades CF ON F.FornecedorCidadeID = CF.Codigo) "
                                   + "LEFT JOIN Estados EF ON CF.EstadoID = EF.Codigo) ";


        /// <summary>
        /// Base query used for DANFE printing. On top of the client, supplier and carrier data that
        /// the XML query also carries, it joins EMPRESAS on NFeEmpresaID and that company's city
        /// and state, bringing in the issuer's name, contact fields, CNPJ, state registration, logo
        /// and the barcode access key column. It also brings the authorization protocol and its
        /// timestamp. The joins are chained in nested parentheses, one level per join, as Access
        /// SQL requires for more than one join in a FROM clause.
        /// </summary>
        private string sqlDefaultDanfe = ""
                                  + "SELECT "
                                  + "      NF.NFeNumero, "
                                  + "      NF.NFeAmbiente, "
                                  + "      NF.NFeEmpresaID, "
                                  + "      NF.NFeSerie, "
                                  + "      NF.NFeFormaEmissao, "
                                  + "      NF.NFeFinalidadeEmissao, "
                                  + "      NF.NFeClienteID, "
                                  + "      C.ClienteNomeRazaoSocial,"
                                  + "      C.ClienteFantasiaApelido, "
                                  + "      C.ClienteFonePrincipal, "
                                  + "      C.ClienteCep, "
                                  + "      C.ClienteEndereco, "
                                  + "      C.ClienteNumero, "
                                  + "      C.ClienteComplemento, "
                                  + "      C.ClienteBairro, "
                                  + "      C.ClienteCPFCNPJ, "
                                  + "      C.ClienteRGIE, "
                                  + "      C.ClienteCidadeID, "
                                  + "      CC.Nome AS CidadeCliente, "
                                  + "      EC.Codigo AS CodigoEstadoCliente,"
                                  + "      EC.Sigla AS UFCliente, "
                                  + "      C.ClienteTipoContribuinteIcms," // 1 Contribuinte, 2 Isento, 9 Não Contribuinte
                                  + "      C.ClienteConsumidorFinal,"       // 0 Não, 1 Sim
                                  + "      NF.NFeFornecedorID, "
                                  + "      F.FornecedorNomeRazaoSocial,"
                                  + "      F.FornecedorFantasiaApelido, "
                                  + "      F.FornecedorFonePrincipal, "
                                  + "      F.FornecedorCep, "
                                  + "      F.FornecedorEndereco, "
                                  + "      F.FornecedorNumero, "
                                  + "      F.FornecedorComplemento, "
                                  + "      F.FornecedorBairro, "
                                  + "      F.FornecedorCPFCNPJ, "
                                  + "      F.FornecedorRGIE, "
                                  + "      F.FornecedorCidadeID, "
                                  + "      CF.Nome AS CidadeFornecedor, "
                                  + "      EF.Codigo AS CodigoEstadoFornecedor,"
                                  + "      EF.Sigla AS UFFornecedor, "
                                  + "      NF.NFeDestinatarioPresenteLocal,"      // 0 Não, 1 Sim
                                  + "      NF.NFeDataEmissao,"
                                  + "      NF.NFeDataSaida, "
                                  + "      NF.NFeGrupoImpostoID, "
                                  + "      TGI.Tributo_Descricao, "
                                  + "      NF.NFeCFOP1, "
                                  + "      CF1.Descricao AS DescricaoCFOP1, "
                                  + "      NF.NFeCFOP2, "
                                  + "      CF2.Descricao AS DescricaoCFOP2, "
                                  + "      NF.NFeTotalServicos,"
                                  + "      NF.NFeTotalProdutos, "
                                  + "      NF.NFeTotalGeral, "
                                  + "      NF.NFeIcmsBaseCalculo, "
                                  + "      NF.NFeIcmsValor, "
                                  + "      NF.NFeIcmsSTBaseCalculo, "
                                  + "      NF.NFeIcmsSTValor,"
                                  + "      NF.NFeIpiBaseCalculo, "
                                  + "      NF.NFeIpiValor, "
                                  + "      NF.NFePisBaseCalculo, "
                                  + "      NF.NFePisValor, "
                                  + "      NF.NFePisSTBaseCalculo, "
                                  + "      NF.NFePisSTValor,"
                                  + "      NF.NFeCofinsBaseCalculo, "
                                  + "      NF.NFeCofinsValor, "
                                  + "      NF.NFeCofinsSTBaseCalculo, "
                                  + "      NF.NFeCofinsSTValor, "
                                  + "      NF.NFeIssqnBaseCalculo,"
                                  + "      NF.NFeIssqnValor, "
                                  + "      NF.NFeIbptTotalFederal, "
                                  + "      NF.NFeIbptTotalEstadual, "
                                  + "      NF.NFeIbptTotalMunicipal, "
                                  + "      NF.NFeIbptTotalGeral, "
                                  + "      NF.NFeVolume, "
                                  + "      NF.NFeTransportadoraID, "
                                  + "      TR.TransportadoraNomeRazaoSocial, "
                                  + "      NF.NFeRedespachoID, "
                                  + "      TRR.TransportadoraNomeRazaoSocial AS RedespachoNomeRazaoSocial, "
                                  + "      NF.NFeFretePorConta, "
                                  + "      NF.NFeEspecieID, "
                                  + "      E.EspecieDescricao, "
                                  + "      NF.NFePesoBruto, "
                                  + "      NF.NFePesoLiquido,"
                                  + "      NF.NFeMotorista, "
                                  + "      NF.NFePlaca, "
                                  + "      NF.NFeDescontoNota, "
                                  + "      NF.NFeDescontoItens, "
                                  + "      NF.NFeOutrasDespesas, "
                                  + "      NF.NFeValorSeguro, "
                                  + "      NF.NFeValorSeguro, "
                                  + "      NF.NFeValorFrete, "
                                  + "      NF.NFeInformacoesAdicionais, "
                                  + "      NF.NFeChaveAcesso, "
                                  + "      TGI.Tributo_Tipo, " // Conteúdo Usado Para Nota Conjugada.
                                  + "      NF.NFeReciboEnvio ,"
                                  + "      EE.RazaoSocial, "
                                  + "      EE.NomeFantasia, "
                                  + "      EE.Fone, "
                                  + "      EE.Fax, "
                                  + "      EE.Celular, "
                                  + "      EE.Endereco, "
                                  + "      EE.Bairro, "
                                  + "      EE.Cep, "
                                  + "      EE.Numero, "
                                  + "      EE.Complemento, "
                                  + "      EE.Cidade, "
                                  + "      CE.Nome AS CidadeEmpresa, "
                                  + "      EM.Sigla AS EstadoEmpresa, "
                                  + "      EE.CNPJ, "
                                  + "      EE.InscricaoEstadual, "
                                  + "      EE.EmailDescricao, "
                                  + "      EE.Site,"
                                  + "      TR.TransportadoraCPFCNPJ, "
                                  + "      TR.TransportadoraEndereco, "
                                  + "      TR.TransportadoraRGIE, "
                                  + "      TR.TransportadoraNumero, "
                                  + "      NF.NFeInformacoesAdicionais, "
                                  + "      NF.NFeMensagemFixa, "
                                  + "      NF.NFeMensagemIBPT, "
                                  + "      NF.NFeProtolocoAutorizacao, "
                                  + "      NF.NFeDataHoraAutorizacao, "
                                  + "      EE.Logomarca, "
                                  + "      NF.NFeCodigoBarrasChaveAcesso, "
                                  + "      CTR.Nome AS CidadeTransportadora,"
                                  + "      ETR.Sigla AS UFTransportadora "
                                  + "FROM  (((((((((((((((((NFe NF "
                                  + "LEFT JOIN Clientes C ON NF.NFeClienteID = C.ClienteID)  "
                                  + "LEFT JOIN Fornecedores F ON NF.NFeFornecedorID = F.FornecedorID)  "
                                  + "LEFT JOIN Tributacao_GrupoImposto TGI ON NF.NFeGrupoImpostoID = TGI.Tributo_ID) "
                                  + "LEFT JOIN Cfops CF1 ON NF.NFeCFOP1 = CF1.Codigo) "
                                  + "LEFT JOIN Cfops CF2 ON NF.NFeCFOP2 = CF2.Codigo) "
                                  + "LEFT JOIN Transportadoras TR ON NF.NFeTransportadoraID = TR.TransportadoraID) "
                                  + "LEFT JOIN Cidades CTR ON TR.TransportadoraCidadeID = CTR.Codigo) "
                                  + "LEFT JOIN Estados ETR ON CTR.EstadoID = ETR.Codigo) "
                                  + "LEFT JOIN Transportadoras TRR ON NF.NFeRedespachoID = TRR.TransportadoraID) "
                                  + "LEFT JOIN Especies E ON NF.NFeEspecieID = E.EspecieID) "
                                  + "LEFT JOIN Cidades CC ON C.ClienteCidadeID = CC.Codigo) "
                                  + "LEFT JOIN Estados EC ON CC.EstadoID = EC.Codigo)  "
                                  + "LEFT JOIN Cidades CF ON F.FornecedorCidadeID = CF.Codigo) "
                                  + "LEFT JOIN Estados EF ON CF.EstadoID = EF.Codigo) "
                                  + "LEFT JOIN EMPRESAS EE ON NF.NFeEmpresaID = EE.Codigo) "
                                  + "LEFT JOIN Cidades CE ON EE.Cidade = CE.Codigo) "
                                  + "LEFT JOIN Estados EM ON CE.EstadoID = EM.Codigo) ";
       
        /// <summary>
        /// Insere um Registro no Banco e retorna True ou False!
        /// </summary>
        public Boolean Inserir(nfeInfo paramObjInfo)
        {
            // Sends every column from PreencheParametros as one new NFe row and passes Conexao's
            // Boolean result back unchanged. The caller is expected to have taken the number from
            // PesquisarNumero, or checked it with PesquisarNFeExiste, for the same ambiente and
            // empresa.
            return objConexao.Inserir("NFe", PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// Atualiza Registro no Banco de Dados
        /// </summary>
        public Boolean Atualizar(nfeInfo paramObjInfo)
        {
            // Rewrites the columns listed by PreencheParametros on the row matched by number,
            // ambiente and empresa. Those three key columns are also in the value list, so the row
            // keeps the same key. Authorization and cancellation columns are not in that list, so
            // this update does not write them.
            return objConexao.Atualizar("NFe", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Records the authorization outcome on an existing note without touching its other
        /// columns.
        /// </summary>
        public Boolean SalvarDadosAutorizacao(nfeInfo paramObjInfo)
        {
            // Only NFeProtolocoAutorizacao and NFeDataHoraAutorizacao are set. The row is located
            // by the same number/ambiente/empresa condition that Atualizar and Excluir use.
            return objConexao.Atualizar("NFe", PreencheParametrosDadosAutorizacao(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Records the cancellation protocol and timestamp on an existing note.
        /// </summary>
        public Boolean SalvarDadosCancelamento(nfeInfo paramObjInfo)
        {
            // Within this class, these two cancellation columns are written only here.
            // PesquisarNFeDataSourceNova later treats a non-empty NFeProtocoloCancelamento as a
            // cancelled note (situação 3).
            return objConexao.Atualizar("NFe", PreencheParametrosDadosCancelamento(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Records the inutilização data on an existing note.
        /// </summary>
        public Boolean SalvarDadosInutilizacao(nfeInfo paramObjInfo)
        {
            // Writes the reason, the timestamp and the protocol. PreencheParametros also lists
            // these three columns, so a later Atualizar overwrites them with whatever the nfeInfo
            // passed there holds.
            return objConexao.Atualizar("NFe", PreencheParametrosDadosInutilizacao(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Executa a Exclusão de um Registro.
        /// </summary>
        public Boolean Excluir(nfeInfo paramObjID)
        {
            // Deletes by the number/ambiente/empresa triple only. Any other nfeInfo properties are
            // ignored, so only those three need to be filled.
            return objConexao.Apagar("NFe", PreencheParametrosCondicionais(paramObjID));
        }

        // PESQUISAS PERSONALIZADAS A PARTIR DE PARAMETROS DIFERENTES DO ID!
        public int PesquisarNumero(int paramAmbiente, int paramEmpresaID)
        {
            // The empty DataTable created here is replaced by the one Consultar returns on the
            // next line.
            DataTable objTabela = new DataTable();
            // Finds the highest number already used for this ambiente and empresa. Numbering is
            // therefore separate per ambiente/empresa pair, which matches the key that
            // PreencheParametrosCondicionais uses.
            objTabela = objConexao.Consultar("SELECT MAX(NFeNumero) AS Numero FROM NFe " + "WHERE NFeAmbiente = " + paramAmbiente + " AND NFeEmpresaID = " + paramEmpresaID);

            // MAX without GROUP BY yields one row even when no note matches, so the usual empty
            // case reaches the inner test with a null Numero.
            if (objTabela.Rows.Count > 0 && objTabela != null)
            {
                // A null MAX comes back as DBNull, whose ToString is "", so the first note of a
                // pair gets 1. Example: if the largest stored number is 41, Convert.ToInt32 gives
                // 41 and the method returns 42.
                if (objTabela.Rows[0]["Numero"].ToString() != "")
                    return Convert.ToInt32(objTabela.Rows[0]["Numero"]) + 1;
                else
                    return 1;
            }
            else
                return 1;

        }

        /// <summary>
        /// Returns the connector to put before the next filter: " WHERE " while the SQL built so
        /// far has no uppercase WHERE, " AND " afterwards. The test is a case-sensitive substring
        /// match on the whole text. A lowercase "where", or "WHERE" inside a column name or
        /// literal, would change the choice.
        /// </summary>
        private string ValidarString(string str)
        {

            // Every caller appends the returned connector and then its condition. The first call
            // on a base query without WHERE therefore opens the clause, and each later call joins
            // with AND.
            if (str.Contains("WHERE"))

                return " AND ";
            else
                return " WHERE ";
        }

        //Pesquisa Nfe para Cancelando e Inutilizando
        public DataTable PesquisarNFe(int paramNumero, int paramAmbiente, int paramEmpresaID)
        {
            // Copies the general base query. Its column list includes the inutilização fields and
            // the Tributo_Tipo used for the conjugated note.
            String strSQL = sqlDefault;
            // On this first call the base text has no WHERE, so " WHERE " is added. The next two
            // calls add " AND ".
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeNumero = {0}", paramNumero);
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeAmbiente = {0}", paramAmbiente);
            // The number, ambiente and empresa together identify one note, so the result has at
            // most one row unless the table holds duplicates of that triple.
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeEmpresaID = {0}", paramEmpresaID);

            // Formatting with "{0}" returns the SQL text unchanged. The result is an empty
            // DataTable when no note matches.
            return objConexao.Consultar(String.Format("{0}", strSQL));
        }


        //Pesquisa Nfe para Impressão DANFE
        public DataTable PesquisarNFeDanfe(int paramNumero, int paramAmbiente, int paramEmpresaID)
        {
            // Same three-part key lookup as PesquisarNFe, but on the DANFE base query, so the row
            // also carries issuer, logo and barcode columns.
            String strSQL = sqlDefaultDanfe;
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeNumero = {0}", paramNumero);
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeAmbiente = {0}", paramAmbiente);
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeEmpresaID = {0}", paramEmpresaID);

            return objConexao.Consultar(String.Format("{0}", strSQL));
        }

        //Pesquisa Nfe para instancia o XML
        public DataTable PesquisarNFe_GerarXML(int paramNumero, int paramAmbiente, int paramEmpresaID)
        {
            // Same key lookup on the XML base query. The row includes the destination's
            // tax-contributor flags, the city/state codes of the participants and the sending
            // receipt.
            String strSQL = sqlDefaultXml;
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeNumero = {0}", paramNumero);
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeAmbiente = {0}", paramAmbiente);
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeEmpresaID = {0}", paramEmpresaID);

            return objConexao.Consultar(String.Format("{0}", strSQL));
        }

        // Pesquisa Utilizada No Monitoramento!
        /// <param name="paramSituacao"> Situação das Notas: 1 - Autorizadas, 2 - Sem Situação, 3 - Canceladas, 4 - Inutilizadas, 5 - Denegadas.</param>
        public DataTable PesquisarNFeDataSourceNova(int paramNumeroNFe, int paramClienteID, int paramFornecedorID, DateTime? dataInicial, DateTime? dataFinal, int paramSituacao, int paramAmbiente, int paramEmpresaLogada)
        {
            // The monitoring query always starts already filtered by the logged-in company, so
            // ValidarString finds this WHERE and every later filter is joined with AND. Access's &
            // operator treats a Null operand as empty text, so Destino shows whichever of the
            // client or supplier name is present, or both run together. Situacao is returned as an
            // empty text column in every row.
            String strSQL = String.Format("SELECT NF.NFeNumero, NF.NFeDataEmissao, NF.NFeTotalGeral, CStr(C.ClienteNomeRazaoSocial & '' & F.FornecedorNomeRazaoSocial) AS Destino, NFeProtolocoAutorizacao, NFeDataHoraAutorizacao, '' AS Situacao, NFeProtocoloCancelamento, NFeDataHoraCancelamento, NFeProtocoloDenegada, NFeDataHoraDenegada, NFeProtocoloInutilizacao, NFeDataHoraInutilizacao FROM((NFe NF LEFT JOIN Clientes C ON NF.NFeClienteID = C.ClienteID) LEFT JOIN Fornecedores F ON NF.NFeFornecedorID = F.FornecedorID) WHERE NF.NFeEmpresaID = {0}", paramEmpresaLogada);

            // The date range is applied only when no specific note number is requested and both
            // dates are given. Start and end are widened to 00:00:00 and 23:59:59, so both end
            // days are fully included. With a number, or with either date null, no date filter is
            // added.
            if (paramNumeroNFe.Equals(0))
                if (dataInicial != null && dataFinal != null)
                    strSQL += ValidarString(strSQL) + String.Format("NF.NFeDataEmissao Between #{0}# And #{1}#", dataInicial.Value.ToString("yyyy-MM-dd 00:00:00"), dataFinal.Value.ToString("yyyy-MM-dd 23:59:59"));
            // Zero or negative IDs mean "no filter". Client and supplier filters can both apply at
            // once, which returns only notes carrying both IDs.
            if (paramClienteID > 0)
                strSQL += ValidarString(strSQL) + String.Format("NF.NFeClienteID = {0}", paramClienteID);
            if (paramFornecedorID > 0)
                strSQL += ValidarString(strSQL) + String.Format("NF.NFeFornecedorID = {0}", paramFornecedorID);
            // When a number above zero is given, it narrows the list to that note within the
            // company, and the date and situação filters above and below are skipped.
            if (paramNumeroNFe > 0)
                strSQL += ValidarString(strSQL) + String.Format("NF.NFeNumero = {0}", paramNumeroNFe);
            // Ambiente 0 lists notes from every ambiente.
            if (paramAmbiente > 0)
                strSQL += ValidarString(strSQL) + String.Format("NF.NFeAmbiente = {0}", paramAmbiente);

            //Situação (1 - Autorizado, 2 - Sem Situação, 3 - Cancelado, 4 - Inutilizado, 5 - Denegado);
            if (paramSituacao > 0)
                if (paramNumeroNFe.Equals(0))
                  if (paramSituacao.Equals(3))
                    strSQL += ValidarString(strSQL) + String.Format("NF.NFeProtocoloCancelamento <> ''");
                else if (paramSituacao.Equals(4))
                    strSQL += ValidarString(strSQL) + String.Format("NF.NFeProtocoloInutilizacao <> ''");
                else if (paramSituacao.Equals(5))
                    strSQL += ValidarString(strSQL) + String.Format("NF.NFeProtocoloDenegada <> ''");
                else if (paramSituacao.Equals(2))
                    strSQL += ValidarString(strSQL) + String.Format("(NF.NFeProtolocoAutorizacao IS NULL OR NF.NFeProtolocoAutorizacao = '') AND (NF.NFeProtocoloCancelamento IS NULL OR NF.NFeProtocoloCancelamento = '') AND (NF.NFeProtocoloInutilizacao IS NULL OR NF.NFeProtocoloInutilizacao = '') AND (NF.NFeProtocoloDenegada IS NULL OR NF.NFeProtocoloDenegada = '')");
                else if (paramSituacao.Equals(1))
                    strSQL += ValidarString(strSQL) + String.Format("NF.NFeProtolocoAutorizacao <> '' AND (NF.NFeProtocoloCancelamento IS NULL OR NF.NFeProtocoloCancelamento = '') AND (NF.NFeProtocoloInutilizacao IS NULL OR NF.NFeProtocoloInutilizacao = '') AND (NF.NFeProtocoloDenegada IS NULL OR NF.NFeProtocoloDenegada = '')");

            // ORDER BY is added here, after all filters, because ValidarString appends conditions
            // to the end of the text. Rows come newest number first.
            return objConexao.Consultar(String.Format("{0} ORDER BY NF.NFeNumero DESC", strSQL));
        }

        /// <summary>
        /// SAlva O recibo de Envio da NFe no Banco de dados (Usado qdo o envio é pelo Webservice).
        /// </summary>
        public Boolean SalvarReciboNFe(int paramNumero, int paramAmbiente, int paramEmpresaID, string paramReciboNFe)
        {
            // Only NFeReciboEnvio is written, leaving every other column of the note as it was.
            List<SqlParametros> Parametros = new List<SqlParametros>();
            Parametros.Add(new SqlParametros("NFeReciboEnvio", paramReciboNFe));

            // Builds inline the same number/ambiente/empresa condition that
            // PreencheParametrosCondicionais builds from an nfeInfo, because here the caller has
            // the three values but no nfeInfo object.
            List<SqlParametros> Condicoes = new List<SqlParametros>();
            Condicoes.Add(new SqlParametros("NFeNumero", paramNumero));
            Condicoes.Add(new SqlParametros("NFeAmbiente", paramAmbiente));
            Condicoes.Add(new SqlParametros("NFeEmpresaID", paramEmpresaID));

            // Returns Conexao's Boolean as is. The receipt saved here is read back through the XML
            // and DANFE queries in the NFeReciboEnvio column.
            return objConexao.Atualizar("NFe", Parametros, Condicoes);

        }

        //Pesquisa, a partir do período informado, se existem NFes emitidas e os dados delas.
        public DataTable PesquisarNFesEmitidas(int paramEmpresaID, int paramClienteID, int paramFornecedorID, DateTime? paramDataInicial, DateTime? paramDataFinal, Boolean paramSomenteAutorizadas)
        {
            // Starts from the XML base query, so each returned note carries everything needed to
            // rebuild its XML.
            String strSQL = sqlDefaultXml;
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeEmpresaID = {0}", paramEmpresaID);
            // Both dates must have values: calling .Value on a null DateTime? throws
            // InvalidOperationException. The range runs from the first day's 00:00:00 to the last
            // day's 23:59:59.
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeDataEmissao Between #{0}# And #{1}#", paramDataInicial.Value.ToString("yyyy-MM-dd 00:00:00"), paramDataFinal.Value.ToString("yyyy-MM-dd 23:59:59"));

            // "Authorized" means a non-empty authorization protocol, which also excludes nulls
            // because NULL <> '' is not true, and no cancellation, inutilização or denial
            // protocol. This is the same rule as situação 1 in PesquisarNFeDataSourceNova.
            if (paramSomenteAutorizadas)
                strSQL += ValidarString(strSQL) + String.Format("NF.NFeProtolocoAutorizacao <> '' AND (NF.NFeProtocoloCancelamento IS NULL OR NF.NFeProtocoloCancelamento = '') AND (NF.NFeProtocoloInutilizacao IS NULL OR NF.NFeProtocoloInutilizacao = '') AND (NF.NFeProtocoloDenegada IS NULL OR NF.NFeProtocoloDenegada = '')");

            // The client filter takes priority. When both IDs are above zero, only the client
            // filter is applied and the supplier ID is ignored.
            if (paramClienteID > 0)
                strSQL += ValidarString(strSQL) + String.Format("NF.NFeClienteID = {0}", paramClienteID);
            else if(paramFornecedorID > 0)
                strSQL += ValidarString(strSQL) + String.Format("NF.NFeFornecedorID = {0}", paramFornecedorID);

            // Returns one row per matching note, with no ORDER BY, so row order is whatever the
            // database yields.
            return objConexao.Consultar(String.Format("{0}", strSQL));
        }

        // Pesquisa Utilizada No Monitoramento!
        public DataTable PesquisarUltimaNFeEmitida(int paramAmbiente, int paramEmpresaID)
        {
            // TOP 1 combined with the descending ORDER BY added at the end returns the single
            // highest-numbered note, with all NFe columns and no joins. The table is empty when
            // the ambiente/empresa pair has no notes.
            String strSQL = "SELECT TOP 1 *  FROM NFE NF ";
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeAmbiente = {0}", paramAmbiente);
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeEmpresaID = {0}", paramEmpresaID);
            // ORDER BY must come after the filters, so it is added here when the SQL is sent
            // rather than in the starting text.
            return objConexao.Consultar(String.Format("{0} ORDER BY NF.NFeNumero DESC", strSQL));
        }

        // Pesquisa Carregar a Quatidade i NFEs
        public DataTable PesquisarQuantidadeNFeEmitida(int paramAmbiente, int paramEmpresaID)
        {
            // COUNT(*) always returns exactly one row, with QuantidadeNfeEmitida set to 0 when
            // nothing matches.
            String strSQL = "SELECT COUNT(*) AS QuantidadeNfeEmitida FROM NFE NF ";
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeAmbiente = {0}", paramAmbiente);
            strSQL += ValidarString(strSQL) + String.Format("NF.NFeEmpresaID = {0}", paramEmpresaID);
            // The caller reads the count from Rows[0]["QuantidadeNfeEmitida"].
            return objConexao.Consultar(String.Format("{0}", strSQL));
        }

        // Pesquisa se Já existe o número de NFe no banco..
        public int PesquisarNFeExiste(int paramNumeroNFe, int paramAmbienteNFe, int paramEmpresaID)
        {

            // Holds the number of rows sharing the given key. In practice it is 0 when the number
            // is free for that ambiente and empresa.
            int NFeExiste;
            // Counts notes with this exact number/ambiente/empresa triple, the same key that
            // updates and deletes use.
            DataTable objTabela = objConexao.Consultar("SELECT COUNT(*) AS NFE FROM NFe WHERE NFeNumero = " + paramNumeroNFe + " AND NFeAmbiente = " + paramAmbienteNFe + " AND NFeEmpresaID = " + paramEmpresaID);

            // COUNT returns one row even for no match, so Rows[0][0] is always present here. The
            // count is parsed from its text into an int.
            NFeExiste = Convert.ToInt32(objTabela.Rows[0][0].ToString());
            return NFeExiste;
        }

        /// <summary>
        /// Maps nfeInfo properties to NFe column names for Inserir and Atualizar. The
        /// authorization, cancellation, denial and sending-receipt columns are not listed. Those
        /// are written only by the dedicated Salvar methods.
        /// </summary>
        private List<SqlParametros> PreencheParametros(nfeInfo paramObjInfo)
        {
            // The key columns go in first, and each entry pairs a column name with the value read
            // from nfeInfo.
            List<SqlParametros> Parametros = new List<SqlParametros>();

            Parametros.Add(new SqlParametros("NFeNumero", paramObjInfo.NFeNumero));
            Parametros.Add(new SqlParametros("NFeAmbiente", paramObjInfo.NFeAmbiente));
            Parametros.Add(new SqlParametros("NFeEmpresaID", paramObjInfo.NFeEmpresaID));
            Parametros.Add(new SqlParametros("NFeSerie", paramObjInfo.NFeSerie));
            Parametros.Add(new SqlParametros("NFeFormaEmissao", paramObjInfo.NFeFormaEmissao));
            Parametros.Add(new SqlParametros("NFeFinalidadeEmissao", paramObjInfo.NFeFinalidadeEmissao));
            // The client column is added only for an ID above zero. When the ID is zero,
            // NFeClienteID is simply absent from the list Conexao receives.
            if (paramObjInfo.NFeClienteID > 0)
                Parametros.Add(new SqlParametros("NFeClienteID", paramObjInfo.NFeClienteID));
            // Same rule for the supplier. The LEFT JOINs in the read queries tolerate either ID
            // being missing, and Destino in the monitoring list shows whichever name is found.
            if (paramObjInfo.NFeFornecedorID > 0)
                Parametros.Add(new SqlParametros("NFeFornecedorID", paramObjInfo.NFeFornecedorID));
            // The dates are passed as nfeInfo holds them. How they are formatted for the database
            // is left to SqlParametros and Conexao.
            Parametros.Add(new SqlParametros("NFeDataEmissao", paramObjInfo.NFeDataEmissao));
            Parametros.Add(new SqlParametros("NFeDataSaida", paramObjInfo.NFeDataSaida));
            Parametros.Add(new SqlParametros("NFeGrupoImpostoID", paramObjInfo.NFeGrupoImpostoID));
            Parametros.Add(new SqlParametros("NFeCFOP1", paramObjInfo.NFeCFOP1));
            Parametros.Add(new SqlParametros("NFeCFOP2", paramObjInfo.NFeCFOP2));
            Parametros.Add(new SqlParametros("NFeTotalServicos", paramObjInfo.NFeTotalServicos));
            Parametros.Add(new SqlParametros("NFeTotalProdutos", paramObjInfo.NFeTotalProdutos));
            Parametros.Add(new SqlParametros("NFeTotalGeral", paramObjInfo.NFeTotalGeral));
            Parametros.Add(new SqlParametros("NFeIcmsBaseCalculo", paramObjInfo.NFeIcmsBaseCalculo));
            Parametros.Add(new SqlParametros("NFeIcmsValor", paramObjInfo.NFeIcmsValor));
            Parametros.Add(new SqlParametros("NFeIcmsSTBaseCalculo", paramObjInfo.NFeIcmsSTBaseCalculo));
            Parametros.Add(new SqlParametros("NFeIcmsSTValor", paramObjInfo.NFeIcmsSTValor));
            Parametros.Add(new SqlParametros("NFeIpiBaseCalculo", paramObjInfo.NFeIpiBaseCalculo));
            Parametros.Add(new SqlParametros("NFeIpiValor", paramObjInfo.NFeIpiValor));
            Parametros.Add(new SqlParametros("NFePisBaseCalculo", paramObjInfo.NFePisBaseCalculo));
            Parametros.Add(new SqlParametros("NFePisValor", paramObjInfo.NFePisValor));
            Parametros.Add(new SqlParametros("NFePisSTBaseCalculo", paramObjInfo.NFePisSTBaseCalculo));
            Parametros.Add(new SqlParametros("NFePisSTValor", paramObjInfo.NFePisSTValor));
            Parametros.Add(new SqlParametros("NFeCofinsBaseCalculo", paramObjInfo.NFeCofinsBaseCalculo));
            Parametros.Add(new SqlParametros("NFeCofinsValor", paramObjInfo.NFeCofinsValor));
            Parametros.Add(new SqlParametros("NFeCofinsSTBaseCalculo", paramObjInfo.NFeCofinsSTBaseCalculo));
            Parametros.Add(new SqlParametros("NFeCofinsSTValor", paramObjInfo.NFeCofinsSTValor));
            Parametros.Add(new SqlParametros("NFeIssqnBaseCalculo", paramObjInfo.NFeIssqnBaseCalculo));
            Parametros.Add(new SqlParametros("NFeIssqnValor", paramObjInfo.NFeIssqnValor));
            Parametros.Add(new SqlParametros("NFeIbptTotalFederal", paramObjInfo.NFeIbptTotalFederal));
            Parametros.Add(new SqlParametros("NFeIbptTotalEstadual", paramObjInfo.NFeIbptTotalEstadual));
            Parametros.Add(new SqlParametros("NFeIbptTotalMunicipal", paramObjInfo.NFeIbptTotalMunicipal));
            Parametros.Add(new SqlParametros("NFeIbptTotalGeral", paramObjInfo.NFeIbptTotalGeral));
            Parametros.Add(new SqlParametros("NFeTransportadoraID", paramObjInfo.NFeTransportadoraID));
            Parametros.Add(new SqlParametros("NFeRedespachoID", paramObjInfo.NFeRedespachoID));
            Parametros.Add(new SqlParametros("NFeFretePorConta", paramObjInfo.NFeFretePorConta));
            Parametros.Add(new SqlParametros("NFeEspecieID", paramObjInfo.NFeEspecieID));
            Parametros.Add(new SqlParametros("NFePesoBruto", paramObjInfo.NFePesoBruto));
            Parametros.Add(new SqlParametros("NFePesoLiquido", paramObjInfo.NFePesoLiquido));
            Parametros.Add(new SqlParametros("NFeMotorista", paramObjInfo.NFeMotorista));
            Parametros.Add(new SqlParametros("NFePlaca", paramObjInfo.NFePlaca));
            Parametros.Add(new SqlParametros("NFeDescontoNota", paramObjInfo.NFeDescontoNota));
            Parametros.Add(new SqlParametros("NFeDescontoItens", paramObjInfo.NFeDescontoItens));
            Parametros.Add(new SqlParametros("NFeOutrasDespesas", paramObjInfo.NFeOutrasDespesas));
            Parametros.Add(new SqlParametros("NFeValorSeguro", paramObjInfo.NFeValorSeguro));
            // NFeVolume is listed here between insurance and freight. Its position in this list
            // does not have to follow the column order of the table or of the SELECTs.
            Parametros.Add(new SqlParametros("NFeVolume", paramObjInfo.NFeVolume));
            Parametros.Add(new SqlParametros("NFeValorFrete", paramObjInfo.NFeValorFrete));
            Parametros.Add(new SqlParametros("NFeInformacoesAdicionais", paramObjInfo.NFeInformacoesAdicionais));
            Parametros.Add(new SqlParametros("NFeChaveAcesso", paramObjInfo.NFeChaveAcesso));
            Parametros.Add(new SqlParametros("NFeDestinatarioPresenteLocal", paramObjInfo.NFeDestinatarioPresenteLocal));
            Parametros.Add(new SqlParametros("NFeMensagemIBPT", paramObjInfo.NFeMensagemIBPT));
            Parametros.Add(new SqlParametros("NFeMensagemFixa", paramObjInfo.NFeMensagemFixa));
            Parametros.Add(new SqlParametros("NFePartilhaIcmsTotalFCP", paramObjInfo.NFePartilhaIcmsTotalFCP));
            Parametros.Add(new SqlParametros("NFePartilhaIcmsTotalOrigem", paramObjInfo.NFePartilhaIcmsTotalOrigem));
            Parametros.Add(new SqlParametros("NFePartilhaIcmsTotalDestino", paramObjInfo.NFePartilhaIcmsTotalDestino));
            // The inutilização columns are included here as well as in
            // PreencheParametrosDadosInutilizacao, so Inserir and Atualizar write them from
            // nfeInfo too.
            Parametros.Add(new SqlParametros("NFeMotivoInutilizacao", paramObjInfo.NFeMotivoInutilizacao));
            Parametros.Add(new SqlParametros("NFeProtocoloInutilizacao", paramObjInfo.NFeProtocoloInutilizacao));
            Parametros.Add(new SqlParametros("NFeDataHoraInutilizacao", paramObjInfo.NFeDataHoraInutilizacao));

            // The returned list is new on each call, so the caller may change it freely.
            return Parametros;
        }

        /// <summary>
        /// Builds the two-column list that SalvarDadosAutorizacao writes.
        /// </summary>
        private List<SqlParametros> PreencheParametrosDadosAutorizacao(nfeInfo paramObjInfo)
        {
            List<SqlParametros> Parametros = new List<SqlParametros>();

            // A non-empty value here is what the monitoring and emitted-note queries treat as
            // "authorized", as long as no cancellation, inutilização or denial protocol is also
            // set.
            Parametros.Add(new SqlParametros("NFeProtolocoAutorizacao", paramObjInfo.NFeProtolocoAutorizacao));
            Parametros.Add(new SqlParametros("NFeDataHoraAutorizacao", paramObjInfo.NFeDataHoraAutorizacao));

            return Parametros;
        }

        /// <summary>
        /// Builds the two-column list that SalvarDadosCancelamento writes.
        /// </summary>
        private List<SqlParametros> PreencheParametrosDadosCancelamento(nfeInfo paramObjInfo)
        {
            List<SqlParametros> Parametros = new List<SqlParametros>();

            // Once this protocol is non-empty, the note counts as cancelled (situação 3) and falls
            // out of the "authorized" filters.
            Parametros.Add(new SqlParametros("NFeProtocoloCancelamento", paramObjInfo.NFeProtocoloCancelamento));
            Parametros.Add(new SqlParametros("NFeDataHoraCancelamento", paramObjInfo.NFeDataHoraCancelamento));

            return Parametros;
        }

        /// <summary>
        /// Builds the three-column list that SalvarDadosInutilizacao writes. These are the same
        /// three inutilização columns that PreencheParametros also includes.
        /// </summary>
        private List<SqlParametros> PreencheParametrosDadosInutilizacao(nfeInfo paramObjInfo)
        {
            List<SqlParametros> Parametros = new List<SqlParametros>();

            // NFeProtocoloInutilizacao, added two lines below, is the column the situação 4 filter
            // tests for being non-empty.
            Parametros.Add(new SqlParametros("NFeMotivoInutilizacao", paramObjInfo.NFeMotivoInutilizacao));
            Parametros.Add(new SqlParametros("NFeDataHoraInutilizacao", paramObjInfo.NFeDataHoraInutilizacao));
            Parametros.Add(new SqlParametros("NFeProtocoloInutilizacao", paramObjInfo.NFeProtocoloInutilizacao));

            return Parametros;
        }

        /// <summary>
        /// Builds the row identity shared by Atualizar, Excluir and every Salvar method: number,
        /// ambiente and empresa. All three must be filled in nfeInfo, or the condition will not
        /// match the intended row.
        /// </summary>
        private List<SqlParametros> PreencheParametrosCondicionais(nfeInfo paramObjInfo)
        {
            List<SqlParametros> Parametros = new List<SqlParametros>();

            // These three values must match the row already stored. Changing any of them in
            // nfeInfo before an update makes the condition point to a different row, or to none.
            Parametros.Add(new SqlParametros("NFeNumero", paramObjInfo.NFeNumero));
            Parametros.Add(new SqlParametros("NFeAmbiente", paramObjInfo.NFeAmbiente));
            Parametros.Add(new SqlParametros("NFeEmpresaID", paramObjInfo.NFeEmpresaID));

            return Parametros;
        }


    }
}
