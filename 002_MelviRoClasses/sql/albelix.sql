-- Esquema do banco "albelix" (AlbeLixConnection) para MariaDB/MySQL.
-- Carregado por scripts/db.sh na primeira partida (servidor com --lower-case-table-names=1,
-- pois o código escreve USUARIOS/Usuarios, NFE/NFe, CFOPs/Cfops...).
-- Regras tiradas do código: flags são INT (os chamadores comparam com "1"/"0"); sem FKs (o código
-- grava 0 como "nenhum"); Cidades.Codigo = código IBGE de 7 dígitos e Estados.Codigo = código IBGE da UF
-- (a UF sai de Substring(0,2) da cidade); Estados.Sigla = nome do NfeUfEnum.
SET NAMES utf8mb4;

CREATE TABLE Estados (
  Codigo INT NOT NULL,
  Nome VARCHAR(60) NOT NULL,
  Sigla CHAR(2) NOT NULL,
  PRIMARY KEY (Codigo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Cidades (
  Codigo INT NOT NULL,
  Nome VARCHAR(100) NOT NULL,
  EstadoID INT NOT NULL,
  PRIMARY KEY (Codigo),
  KEY ix_cidades_estado (EstadoID),
  KEY ix_cidades_nome (Nome)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE EstadosAliquotas (
  EstadoOrigemID INT NOT NULL,
  EstadoDestinoID INT NOT NULL,
  ICMSAliquota DECIMAL(7,4) NOT NULL,
  PRIMARY KEY (EstadoOrigemID, EstadoDestinoID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Cfops (
  Codigo VARCHAR(5) NOT NULL,
  Grupo INT NULL,
  Descricao VARCHAR(500) NULL,
  Aplicacao TEXT NULL,
  PRIMARY KEY (Codigo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tabela_Icms (
  IcmsCstCsosn VARCHAR(3) NOT NULL,
  IcmsDescricao VARCHAR(255) NOT NULL,
  IcmsTipo INT NOT NULL,
  PRIMARY KEY (IcmsCstCsosn, IcmsTipo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tabela_Ipi (
  IpiCst VARCHAR(2) NOT NULL,
  IpiDescricao VARCHAR(255) NOT NULL,
  IpiTipo INT NOT NULL,
  PRIMARY KEY (IpiCst)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tabela_Pis (
  PisCst VARCHAR(2) NOT NULL,
  PisDescricao VARCHAR(255) NOT NULL,
  PisTipo INT NOT NULL,
  PRIMARY KEY (PisCst, PisTipo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tabela_Cofins (
  CofinsCst VARCHAR(2) NOT NULL,
  CofinsDescricao VARCHAR(255) NOT NULL,
  CofinsTipo INT NOT NULL,
  PRIMARY KEY (CofinsCst, CofinsTipo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tabela_OrigemIcms (
  OrigemID INT NOT NULL,
  OrigemDescricao VARCHAR(255) NOT NULL,
  PRIMARY KEY (OrigemID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tabela_CEST (
  Cest VARCHAR(7) NOT NULL,
  Ncm VARCHAR(8) NOT NULL,
  KEY ix_cest_ncm (Ncm)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IBPT (
  IbptVersao INT NOT NULL,
  IbptNCM VARCHAR(10) NOT NULL,
  IbptTabela INT NULL,
  IbptAliquotaNacional VARCHAR(20) NULL,
  IbptAliquotaImportada VARCHAR(20) NULL,
  IbptDescricao TEXT NULL,
  IbptAliquotaEstadual VARCHAR(20) NULL,
  IbptAliquotaMunicipal VARCHAR(20) NULL,
  KEY ix_ibpt_ncm (IbptNCM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Empresas (
  Codigo INT NOT NULL AUTO_INCREMENT,
  RazaoSocial VARCHAR(150) NULL,
  NomeFantasia VARCHAR(150) NULL,
  Fone VARCHAR(20) NULL,
  Fax VARCHAR(20) NULL,
  Celular VARCHAR(20) NULL,
  Endereco VARCHAR(150) NULL,
  Bairro VARCHAR(80) NULL,
  Cep VARCHAR(10) NULL,
  Numero VARCHAR(20) NULL,
  Complemento VARCHAR(80) NULL,
  Cidade INT NULL,
  CNPJ VARCHAR(20) NULL,
  InscricaoEstadual VARCHAR(20) NULL,
  InscricaoMunicipal VARCHAR(20) NULL,
  EmailDescricao VARCHAR(150) NULL,
  EmailSenha VARCHAR(100) NULL,
  EmailSmtp VARCHAR(150) NULL,
  EmailPorta VARCHAR(10) NULL,
  EmailRequerAutenticacao INT NULL,
  Site VARCHAR(150) NULL,
  RegimeTributacao VARCHAR(60) NULL,
  NomeContador VARCHAR(100) NULL,
  FoneContador VARCHAR(20) NULL,
  EmailContador VARCHAR(150) NULL,
  CertificadoDigital VARCHAR(255) NULL,
  EmpresaID VARCHAR(255) NULL,
  Logomarca LONGBLOB NULL,
  PRIMARY KEY (Codigo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Configuracoes (
  ConfiguracaoID INT NOT NULL AUTO_INCREMENT,
  ConfiguracaoEmpresaID INT NOT NULL,
  ConfiguracaoAmbiente INT NOT NULL,
  ConfiguracaoNumeracaoInicialHomologacao INT NULL,
  ConfiguracaoNumeracaoInicialProducao INT NULL,
  ConfiguracaoMensagemFixa TEXT NULL,
  ConfiguracaoGerarSTNaoGerarIcms INT NULL,
  ConfiguracaoCodigoFornecedorXmlDanfe INT NULL,
  ConfiguracaoBuscaItemPor INT NULL,
  PRIMARY KEY (ConfiguracaoID),
  KEY ix_conf_empresa (ConfiguracaoEmpresaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Usuarios (
  Codigo INT NOT NULL AUTO_INCREMENT,
  Nome VARCHAR(100) NULL,
  UltimoAcesso DATETIME NULL,
  Usuario VARCHAR(50) NULL,
  Senha VARCHAR(50) NULL,
  Situacao INT NULL,
  PRIMARY KEY (Codigo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Clientes (
  ClienteID INT NOT NULL AUTO_INCREMENT,
  ClienteEmpresaID INT NULL,
  ClienteNomeRazaoSocial VARCHAR(150) NULL,
  ClienteFantasiaApelido VARCHAR(150) NULL,
  ClienteFonePrincipal VARCHAR(20) NULL,
  ClienteFoneSecundario VARCHAR(20) NULL,
  ClienteFoneTerciario VARCHAR(20) NULL,
  ClienteContato VARCHAR(100) NULL,
  ClienteCep VARCHAR(10) NULL,
  ClienteEndereco VARCHAR(150) NULL,
  ClienteNumero VARCHAR(20) NULL,
  ClienteComplemento VARCHAR(80) NULL,
  ClienteBairro VARCHAR(80) NULL,
  ClienteCidadeID INT NULL,
  ClienteCPFCNPJ VARCHAR(20) NULL,
  ClienteRGIE VARCHAR(20) NULL,
  ClienteObservacao TEXT NULL,
  ClienteSituacao INT NULL,
  ClienteTipoContribuinteIcms INT NULL,
  ClienteConsumidorFinal INT NULL,
  PRIMARY KEY (ClienteID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Fornecedores (
  FornecedorID INT NOT NULL AUTO_INCREMENT,
  FornecedorEmpresaID INT NOT NULL,
  FornecedorNomeRazaoSocial VARCHAR(150) NULL,
  FornecedorFantasiaApelido VARCHAR(150) NULL,
  FornecedorFonePrincipal VARCHAR(20) NULL,
  FornecedorFoneSecundario VARCHAR(20) NULL,
  FornecedorFoneTerciario VARCHAR(20) NULL,
  FornecedorContato VARCHAR(100) NULL,
  FornecedorCep VARCHAR(10) NULL,
  FornecedorEndereco VARCHAR(150) NULL,
  FornecedorNumero VARCHAR(20) NULL,
  FornecedorComplemento VARCHAR(80) NULL,
  FornecedorBairro VARCHAR(80) NULL,
  FornecedorCidadeID INT NULL,
  FornecedorCPFCNPJ VARCHAR(20) NULL,
  FornecedorRGIE VARCHAR(20) NULL,
  FornecedorObservacao TEXT NULL,
  FornecedorEntregaCep VARCHAR(10) NULL,
  FornecedorEntregaEndereco VARCHAR(150) NULL,
  FornecedorEntregaNumero VARCHAR(20) NULL,
  FornecedorEntregaBairro VARCHAR(80) NULL,
  FornecedorEntregaCidadeID INT NULL,
  FornecedorSituacao INT NULL,
  FornecedorTipoContribuinteIcms INT NULL,
  PRIMARY KEY (FornecedorID),
  KEY ix_forn_empresa (FornecedorEmpresaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Transportadoras (
  TransportadoraID INT NOT NULL AUTO_INCREMENT,
  TransportadoraEmpresaID INT NOT NULL,
  TransportadoraNomeRazaoSocial VARCHAR(150) NULL,
  TransportadoraNomeFantasiaApelido VARCHAR(150) NULL,
  TransportadoraCPFCNPJ VARCHAR(20) NULL,
  TransportadoraRGIE VARCHAR(20) NULL,
  TransportadoraCidadeID INT NULL,
  TransportadoraFonePrincipal VARCHAR(20) NULL,
  TransportadoraFoneSecundario VARCHAR(20) NULL,
  TransportadoraFoneTerciario VARCHAR(20) NULL,
  TransportadoraCEP VARCHAR(10) NULL,
  TransportadoraEndereco VARCHAR(150) NULL,
  TransportadoraNumero VARCHAR(20) NULL,
  TransportadoraBairro VARCHAR(80) NULL,
  TransportadoraPlaca VARCHAR(10) NULL,
  TransportadoraEmail VARCHAR(150) NULL,
  TransportadoraContato VARCHAR(100) NULL,
  TransportadoraComplemento VARCHAR(80) NULL,
  TransportadoraObservacao TEXT NULL,
  TransportadoraSituacao INT NULL,
  PRIMARY KEY (TransportadoraID),
  KEY ix_transp_empresa (TransportadoraEmpresaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Emails (
  EmailID INT NOT NULL AUTO_INCREMENT,
  ClienteID INT NULL,
  FornecedorID INT NULL,
  EmailDescricao VARCHAR(150) NULL,
  PRIMARY KEY (EmailID),
  KEY ix_emails_cli (ClienteID),
  KEY ix_emails_forn (FornecedorID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE EmailsEnviados (
  EmailID INT NOT NULL AUTO_INCREMENT,
  EmailEmpresaID INT NOT NULL,
  EmailDataHora DATETIME NULL,
  EmailNumeroNFe INT NULL,
  EmailUsuarioID INT NULL,
  EmailOrigem VARCHAR(150) NULL,
  EmailNomeDestino VARCHAR(300) NULL,
  EmailDestinatarios TEXT NULL,
  EmailAnexo INT NULL,
  EmailDescricao TEXT NULL,
  EmailAmbienteNFe INT NULL,
  PRIMARY KEY (EmailID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE GruposItens (
  GrupoID INT NOT NULL AUTO_INCREMENT,
  GrupoDescricao VARCHAR(100) NULL,
  GrupoSituacao INT NULL,
  GrupoEmpresaID INT NOT NULL,
  PRIMARY KEY (GrupoID),
  KEY ix_grupo_empresa (GrupoEmpresaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE UnidadesMedidas (
  UnidadeID INT NOT NULL AUTO_INCREMENT,
  UnidadeDescricao VARCHAR(20) NULL,
  UnidadeSituacao INT NULL,
  PRIMARY KEY (UnidadeID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Itens (
  ItemEmpresaID INT NOT NULL,
  ItemID INT NOT NULL,
  ItemDescricao VARCHAR(120) NULL,
  ItemGrupoID INT NULL,
  ItemUnidadeID INT NULL,
  ItemCodigoBarras VARCHAR(20) NULL,
  ItemPrecoCusto DECIMAL(15,4) NULL,
  ItemNCM VARCHAR(10) NULL,
  ItemPeso DECIMAL(15,4) NULL,
  ItemTipo INT NULL,
  ItemObservacao TEXT NULL,
  ItemSituacao INT NULL,
  ItemCodigoFornecedor VARCHAR(60) NULL,
  PRIMARY KEY (ItemEmpresaID, ItemID),
  KEY ix_itens_grupo (ItemGrupoID),
  KEY ix_itens_barras (ItemEmpresaID, ItemCodigoBarras),
  KEY ix_itens_codforn (ItemEmpresaID, ItemCodigoFornecedor)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE TabelasPrecos (
  TabelaID INT NOT NULL AUTO_INCREMENT,
  TabelaDescricao VARCHAR(100) NULL,
  TabelaSituacao INT NULL,
  TabelaEmpresaID INT NOT NULL,
  PRIMARY KEY (TabelaID),
  KEY ix_tab_empresa (TabelaEmpresaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ItensPrecosVendas (
  PrecoID INT NOT NULL AUTO_INCREMENT,
  PrecoEmpresaID INT NOT NULL,
  PrecoItemID INT NOT NULL,
  PrecoTabelaID INT NOT NULL,
  PrecoPercentualLucro DECIMAL(9,4) NULL,
  PrecoVenda DECIMAL(15,4) NULL,
  PRIMARY KEY (PrecoID),
  KEY ix_preco_item (PrecoEmpresaID, PrecoItemID, PrecoTabelaID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Especies (
  EspecieID INT NOT NULL AUTO_INCREMENT,
  EspecieDescricao VARCHAR(60) NULL,
  EspecieSituacao INT NULL,
  EspecieEmpresaID INT NOT NULL,
  PRIMARY KEY (EspecieID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tributacao_GrupoImposto (
  Tributo_ID INT NOT NULL AUTO_INCREMENT,
  Tributo_Descricao VARCHAR(100) NULL,
  Tributo_RegimeTributacao INT NULL,
  Tributo_Tipo INT NULL,
  Tributo_IcmsOrIssqn INT NULL,
  Tributo_CFOP VARCHAR(5) NULL,
  Tributo_GerarFinanceiro INT NULL,
  Tributo_CalcularIBPT INT NULL,
  Tributo_IcmsCst VARCHAR(3) NULL,
  Tributo_IcmsOrigem INT NULL,
  Tributo_IcmsPercentualBaseCalculo DECIMAL(9,4) NULL,
  Tributo_IcmsPercentual DECIMAL(9,4) NULL,
  Tributo_CalcularIcmsST INT NULL,
  Tributo_IpiCst VARCHAR(2) NULL,
  Tributo_IpiPercentualBaseCalculo DECIMAL(9,4) NULL,
  Tributo_IpiPercentual DECIMAL(9,4) NULL,
  Tributo_IpiCodigoEnquadramento VARCHAR(3) NULL,
  Tributo_PisCst VARCHAR(2) NULL,
  Tributo_PisPercentualBaseCalculo DECIMAL(15,4) NULL,
  Tributo_PisPercentual DECIMAL(9,4) NULL,
  Tributo_PisSTGerar INT NULL,
  Tributo_PisSTPercentualBaseCalculo DECIMAL(15,4) NULL,
  Tributo_PisSTPercentual DECIMAL(9,4) NULL,
  Tributo_CofinsCst VARCHAR(2) NULL,
  Tributo_CofinsPercentualBaseCalculo DECIMAL(15,4) NULL,
  Tributo_CofinsPercentual DECIMAL(9,4) NULL,
  Tributo_CofinsSTGerar INT NULL,
  Tributo_CofinsSTPercentualBaseCalculo DECIMAL(15,4) NULL,
  Tributo_CofinsSTPercentual DECIMAL(9,4) NULL,
  Tributo_EmpresaID INT NOT NULL,
  Tributo_PisTipoBaseCalculo INT NULL,
  Tributo_CofinsTipoBaseCalculo INT NULL,
  Tributo_IcmsPercentualCredito DECIMAL(9,4) NULL,
  PRIMARY KEY (Tributo_ID),
  KEY ix_trib_empresa (Tributo_EmpresaID, Tributo_RegimeTributacao, Tributo_CFOP)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tributacao_AtribuicaoImpostos (
  Tributacao_EmpresaID INT NOT NULL,
  Tributacao_ProdutoID INT NOT NULL,
  Tributacao_EstadoID INT NOT NULL,
  Tributacao_TipoPessoa INT NOT NULL,
  Tributacao_TipoDestinatario INT NOT NULL,
  Tributacao_GrupoImpostoID INT NOT NULL,
  PRIMARY KEY (Tributacao_EmpresaID, Tributacao_ProdutoID, Tributacao_EstadoID, Tributacao_TipoPessoa, Tributacao_TipoDestinatario),
  KEY ix_atrib_grupo (Tributacao_GrupoImpostoID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ItensNcmSubstituicaoTributaria (
  STID INT NOT NULL AUTO_INCREMENT,
  STNcm VARCHAR(10) NOT NULL,
  STEstadoID INT NOT NULL,
  STAliquotaInternaDestinatario DECIMAL(9,4) NULL,
  STIva DECIMAL(9,4) NULL,
  PRIMARY KEY (STID),
  KEY ix_st_ncm_uf (STNcm, STEstadoID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE NFe (
  NFeNumero INT NOT NULL,
  NFeAmbiente INT NOT NULL,
  NFeEmpresaID INT NOT NULL,
  NFeSerie INT NULL,
  NFeFormaEmissao INT NULL,
  NFeFinalidadeEmissao INT NULL,
  NFeClienteID INT NULL,
  NFeFornecedorID INT NULL,
  NFeDataEmissao DATETIME NULL,
  NFeDataSaida DATETIME NULL,
  NFeGrupoImpostoID INT NULL,
  NFeCFOP1 VARCHAR(5) NULL,
  NFeCFOP2 VARCHAR(5) NULL,
  NFeTotalServicos DECIMAL(15,2) NULL,
  NFeTotalProdutos DECIMAL(15,2) NULL,
  NFeTotalGeral DECIMAL(15,2) NULL,
  NFeIcmsBaseCalculo DECIMAL(15,2) NULL,
  NFeIcmsValor DECIMAL(15,2) NULL,
  NFeIcmsSTBaseCalculo DECIMAL(15,2) NULL,
  NFeIcmsSTValor DECIMAL(15,2) NULL,
  NFeIpiBaseCalculo DECIMAL(15,2) NULL,
  NFeIpiValor DECIMAL(15,2) NULL,
  NFePisBaseCalculo DECIMAL(15,2) NULL,
  NFePisValor DECIMAL(15,2) NULL,
  NFePisSTBaseCalculo DECIMAL(15,2) NULL,
  NFePisSTValor DECIMAL(15,2) NULL,
  NFeCofinsBaseCalculo DECIMAL(15,2) NULL,
  NFeCofinsValor DECIMAL(15,2) NULL,
  NFeCofinsSTBaseCalculo DECIMAL(15,2) NULL,
  NFeCofinsSTValor DECIMAL(15,2) NULL,
  NFeIssqnBaseCalculo DECIMAL(15,2) NULL,
  NFeIssqnValor DECIMAL(15,2) NULL,
  NFeIbptTotalFederal DECIMAL(15,2) NULL,
  NFeIbptTotalEstadual DECIMAL(15,2) NULL,
  NFeIbptTotalMunicipal DECIMAL(15,2) NULL,
  NFeIbptTotalGeral DECIMAL(15,2) NULL,
  NFeVolume INT NULL,
  NFeTransportadoraID INT NULL,
  NFeRedespachoID INT NULL,
  NFeFretePorConta INT NULL,
  NFeEspecieID INT NULL,
  NFePesoBruto DECIMAL(15,4) NULL,
  NFePesoLiquido DECIMAL(15,4) NULL,
  NFeMotorista VARCHAR(100) NULL,
  NFePlaca VARCHAR(10) NULL,
  NFeDescontoNota DECIMAL(15,2) NULL,
  NFeDescontoItens DECIMAL(15,2) NULL,
  NFeOutrasDespesas DECIMAL(15,2) NULL,
  NFeValorSeguro DECIMAL(15,2) NULL,
  NFeValorFrete DECIMAL(15,2) NULL,
  NFeInformacoesAdicionais TEXT NULL,
  NFeChaveAcesso VARCHAR(60) NULL,
  NFeDestinatarioPresenteLocal INT NULL,
  NFeReciboEnvio VARCHAR(20) NULL,
  NFeProtolocoAutorizacao VARCHAR(20) NULL,
  NFeDataHoraAutorizacao DATETIME NULL,
  NFeProtocoloCancelamento VARCHAR(20) NULL,
  NFeDataHoraCancelamento DATETIME NULL,
  NFeProtocoloDenegada VARCHAR(20) NULL,
  NFeDataHoraDenegada DATETIME NULL,
  NFeMensagemIBPT TEXT NULL,
  NFeMensagemFixa TEXT NULL,
  NFeCodigoBarrasChaveAcesso LONGBLOB NULL,
  NFePartilhaIcmsTotalFCP DECIMAL(15,2) NULL,
  NFePartilhaIcmsTotalOrigem DECIMAL(15,2) NULL,
  NFePartilhaIcmsTotalDestino DECIMAL(15,2) NULL,
  NFeMotivoInutilizacao VARCHAR(255) NULL,
  NFeProtocoloInutilizacao VARCHAR(20) NULL,
  NFeDataHoraInutilizacao DATETIME NULL,
  PRIMARY KEY (NFeEmpresaID, NFeAmbiente, NFeNumero),
  KEY ix_nfe_emissao (NFeEmpresaID, NFeDataEmissao),
  KEY ix_nfe_cliente (NFeClienteID),
  KEY ix_nfe_fornecedor (NFeFornecedorID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE NFeItens (
  NFeID INT NOT NULL AUTO_INCREMENT,
  NFeItemNumero INT NOT NULL,
  NFeItemAmbiente INT NOT NULL,
  NFeItemEmpresaID INT NOT NULL,
  NFeItemID INT NOT NULL,
  NFeItemQuantidade DECIMAL(15,4) NULL,
  NFeItemValorUnitario DECIMAL(21,10) NULL,
  NFeItemValorTotal DECIMAL(15,2) NULL,
  NFeItemGrupoImpostoID INT NULL,
  NFeItemCFOP VARCHAR(5) NULL,
  NFeItemIcmsOrigem VARCHAR(2) NULL,
  NFeItemIcmsCstCsosn VARCHAR(3) NULL,
  NFeItemIcmsPercentualReducaoBaseCalculo DECIMAL(9,4) NULL,
  NFeItemIcmsPercentual DECIMAL(9,4) NULL,
  NFeItemIcmsBaseCalculo DECIMAL(15,4) NULL,
  NFeItemIcmsValor DECIMAL(15,4) NULL,
  NFeItemIcmsPercentualCredito DECIMAL(9,4) NULL,
  NFeItemIcmsValorCredito DECIMAL(15,4) NULL,
  NFeItemIcmsSTBaseCalculo DECIMAL(15,4) NULL,
  NFeItemIcmsSTIva DECIMAL(9,4) NULL,
  NFeItemIcmsSTPercentualIcmsInternoDestinatario DECIMAL(9,4) NULL,
  NFeItemIcmsSTValor DECIMAL(15,4) NULL,
  NFeItemIpiCst VARCHAR(2) NULL,
  NFeItemIpiBaseCalculo DECIMAL(15,4) NULL,
  NFeItemIpiPercentual DECIMAL(9,4) NULL,
  NFeItemIpiValor DECIMAL(15,4) NULL,
  NFeItemPisCst VARCHAR(2) NULL,
  NFeItemPisBaseCalculo DECIMAL(15,4) NULL,
  NFeItemPisPercentual DECIMAL(9,4) NULL,
  NFeItemPisValor DECIMAL(15,4) NULL,
  NFeItemCofinsCst VARCHAR(2) NULL,
  NFeItemCofinsBaseCalculo DECIMAL(15,4) NULL,
  NFeItemCofinsPercentual DECIMAL(9,4) NULL,
  NFeItemCofinsValor DECIMAL(15,4) NULL,
  NFeItemIssqnBaseCalculo DECIMAL(15,4) NULL,
  NFeItemIssqnPercentual DECIMAL(9,4) NULL,
  NFeItemIssqnValor DECIMAL(15,4) NULL,
  NFeItemValorAproximadoTributosFederal DECIMAL(15,4) NULL,
  NFeItemValorAproximadoTributosEstadual DECIMAL(15,4) NULL,
  NFeItemValorAproximadoTributosMunicipal DECIMAL(15,4) NULL,
  NFeItemValorFrete DECIMAL(15,2) NULL,
  NFeItemValorSeguro DECIMAL(15,2) NULL,
  NFeItemValorDesconto DECIMAL(15,2) NULL,
  NFeItemValorOutrasDespesas DECIMAL(15,2) NULL,
  NFeItemPeso DECIMAL(15,4) NULL,
  NFeItemTemIcmsDestino INT NULL,
  NFeItemBaseCalculoUFDestinatario DECIMAL(15,2) NULL,
  NFeItemAliquotaInterestadual DECIMAL(9,4) NULL,
  NFeItemAliquotaInterna DECIMAL(9,4) NULL,
  NFeItemPercentualPartilha DECIMAL(9,4) NULL,
  NFeItemPercentualFCP DECIMAL(9,4) NULL,
  NFeItemValorFCP DECIMAL(15,2) NULL,
  NFeItemValorICMSDestinatario DECIMAL(15,2) NULL,
  NFeItemValorICMSRemetetente DECIMAL(15,2) NULL,
  PRIMARY KEY (NFeID),
  KEY ix_nfeitens_nota (NFeItemEmpresaID, NFeItemAmbiente, NFeItemNumero),
  KEY ix_nfeitens_item (NFeItemEmpresaID, NFeItemID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE NFeFatura (
  FaturaID INT NOT NULL AUTO_INCREMENT,
  FaturaNumeroNFe INT NOT NULL,
  FaturaAmbienteNFe INT NOT NULL,
  FaturaEmpresaID INT NOT NULL,
  FaturaDataVencimento DATETIME NULL,
  FaturaValor DECIMAL(15,2) NULL,
  FaturaParcela VARCHAR(20) NULL,
  FaturaFormaPagamento VARCHAR(60) NULL,
  PRIMARY KEY (FaturaID),
  KEY ix_fatura_nota (FaturaEmpresaID, FaturaAmbienteNFe, FaturaNumeroNFe)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE NFeFinalidadeEmissao (
  FinalidadeID INT NOT NULL AUTO_INCREMENT,
  FinalidadeNumeroNFe INT NOT NULL,
  FinalidadeAmbienteNFe INT NOT NULL,
  FinalidadeTipoEmissao INT NULL,
  FinalidadeTipoDocumentoFiscal VARCHAR(10) NULL,
  FinalidadeChaveAcesso VARCHAR(60) NULL,
  FinalidadeCupomFiscalModelo VARCHAR(2) NULL,
  FinalidadeNumeroECF INT NULL,
  FinalidadeNumeroCupom VARCHAR(20) NULL,
  FinalidadeEmpresaID INT NOT NULL,
  PRIMARY KEY (FinalidadeID),
  KEY ix_final_nota (FinalidadeEmpresaID, FinalidadeAmbienteNFe, FinalidadeNumeroNFe)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE NFeCartaCorrecao (
  CCeID INT NOT NULL AUTO_INCREMENT,
  CCeNumeroNFe INT NOT NULL,
  CCeAmbiente INT NOT NULL,
  CCeEmpresaID INT NOT NULL,
  CCeSequencia INT NOT NULL,
  CCeCorrecao TEXT NULL,
  CCeDataAutorizacao DATETIME NULL,
  CCeProtocoloAutorizacao VARCHAR(20) NULL,
  PRIMARY KEY (CCeID),
  KEY ix_cce_nota (CCeEmpresaID, CCeAmbiente, CCeNumeroNFe, CCeSequencia)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------
-- Funções do Access usadas no SQL das classes de controle.
-- (SWITCH, TOP n, #data#, & e + entre textos e GETDATE() são traduzidos pela conexão.)
-- ---------------------------------------------------------------------
CREATE FUNCTION IIf(Condicao INT, SeVerdadeiro VARCHAR(1000), SeFalso VARCHAR(1000)) RETURNS VARCHAR(1000) DETERMINISTIC
    RETURN IF(Condicao, SeVerdadeiro, SeFalso);
CREATE FUNCTION CStr(Valor VARCHAR(1000)) RETURNS VARCHAR(1000) DETERMINISTIC
    RETURN Valor;

-- ---------------------------------------------------------------------
-- Dados iniciais
-- ---------------------------------------------------------------------
INSERT INTO Estados (Codigo, Nome, Sigla) VALUES
(11,'Rondônia','RO'),(12,'Acre','AC'),(13,'Amazonas','AM'),(14,'Roraima','RR'),(15,'Pará','PA'),(16,'Amapá','AP'),
(17,'Tocantins','TO'),(21,'Maranhão','MA'),(22,'Piauí','PI'),(23,'Ceará','CE'),(24,'Rio Grande do Norte','RN'),
(25,'Paraíba','PB'),(26,'Pernambuco','PE'),(27,'Alagoas','AL'),(28,'Sergipe','SE'),(29,'Bahia','BA'),
(31,'Minas Gerais','MG'),(32,'Espírito Santo','ES'),(33,'Rio de Janeiro','RJ'),(35,'São Paulo','SP'),
(41,'Paraná','PR'),(42,'Santa Catarina','SC'),(43,'Rio Grande do Sul','RS'),(50,'Mato Grosso do Sul','MS'),
(51,'Mato Grosso','MT'),(52,'Goiás','GO'),(53,'Distrito Federal','DF');

-- Capitais e algumas outras cidades (código IBGE), sem acento como pede a busca de cidades; EstadoID = dois primeiros dígitos.
INSERT INTO Cidades (Codigo, Nome, EstadoID) SELECT c.Codigo, c.Nome, c.Codigo DIV 100000 FROM (
SELECT 1100205 AS Codigo,'Porto Velho' AS Nome UNION ALL SELECT 1200401,'Rio Branco' UNION ALL SELECT 1302603,'Manaus'
UNION ALL SELECT 1400100,'Boa Vista' UNION ALL SELECT 1501402,'Belem' UNION ALL SELECT 1600303,'Macapa'
UNION ALL SELECT 1721000,'Palmas' UNION ALL SELECT 2111300,'Sao Luis' UNION ALL SELECT 2211001,'Teresina'
UNION ALL SELECT 2304400,'Fortaleza' UNION ALL SELECT 2408102,'Natal' UNION ALL SELECT 2507507,'Joao Pessoa'
UNION ALL SELECT 2611606,'Recife' UNION ALL SELECT 2704302,'Maceio' UNION ALL SELECT 2800308,'Aracaju'
UNION ALL SELECT 2927408,'Salvador' UNION ALL SELECT 2910800,'Feira de Santana' UNION ALL SELECT 3106200,'Belo Horizonte'
UNION ALL SELECT 3170206,'Uberlandia' UNION ALL SELECT 3136702,'Juiz de Fora' UNION ALL SELECT 3205309,'Vitoria'
UNION ALL SELECT 3304557,'Rio de Janeiro' UNION ALL SELECT 3303302,'Niteroi' UNION ALL SELECT 3550308,'Sao Paulo'
UNION ALL SELECT 3509502,'Campinas' UNION ALL SELECT 3548500,'Santos' UNION ALL SELECT 3518800,'Guarulhos'
UNION ALL SELECT 3543402,'Ribeirao Preto' UNION ALL SELECT 3552205,'Sorocaba' UNION ALL SELECT 4106902,'Curitiba'
UNION ALL SELECT 4113700,'Londrina' UNION ALL SELECT 4205407,'Florianopolis' UNION ALL SELECT 4209102,'Joinville'
UNION ALL SELECT 4314902,'Porto Alegre' UNION ALL SELECT 4305108,'Caxias do Sul' UNION ALL SELECT 5002704,'Campo Grande'
UNION ALL SELECT 5103403,'Cuiaba' UNION ALL SELECT 5108402,'Varzea Grande' UNION ALL SELECT 5208707,'Goiania'
UNION ALL SELECT 5201108,'Anapolis' UNION ALL SELECT 5300108,'Brasilia') c;

-- As alíquotas interestaduais (EstadosAliquotas) vêm de AliquotaEstados.txt, importado pelo programa ao iniciar.

-- CFOP: entradas (1) e saídas (5) do estado; as de fora do estado (2 e 6) repetem a descrição.
INSERT INTO Cfops (Codigo, Descricao) VALUES
('1101','Compra para industrialização ou produção rural'),('1102','Compra para comercialização'),
('1116','Compra para industrialização ou produção rural originada de encomenda para recebimento futuro'),
('1117','Compra para comercialização originada de encomenda para recebimento futuro'),
('1124','Industrialização efetuada por outra empresa'),
('1151','Transferência para industrialização ou produção rural'),('1152','Transferência para comercialização'),
('1201','Devolução de venda de produção do estabelecimento'),
('1202','Devolução de venda de mercadoria adquirida ou recebida de terceiros'),
('1352','Aquisição de serviço de transporte por estabelecimento industrial'),
('1353','Aquisição de serviço de transporte por estabelecimento comercial'),
('1401','Compra para industrialização ou produção rural em operação com mercadoria sujeita ao regime de substituição tributária'),
('1403','Compra para comercialização em operação com mercadoria sujeita ao regime de substituição tributária'),
('1407','Compra de mercadoria para uso ou consumo cuja mercadoria está sujeita ao regime de substituição tributária'),
('1411','Devolução de venda de mercadoria adquirida ou recebida de terceiros em operação com mercadoria sujeita ao regime de substituição tributária'),
('1551','Compra de bem para o ativo imobilizado'),('1556','Compra de material para uso ou consumo'),
('1901','Entrada para industrialização por encomenda'),
('1902','Retorno de mercadoria remetida para industrialização por encomenda'),
('1904','Retorno de remessa para venda fora do estabelecimento'),
('1908','Entrada de bem por conta de contrato de comodato'),
('1909','Retorno de bem remetido por conta de contrato de comodato'),
('1910','Entrada de bonificação, doação ou brinde'),('1911','Entrada de amostra grátis'),
('1912','Entrada de mercadoria ou bem recebido para demonstração'),
('1913','Retorno de mercadoria ou bem remetido para demonstração'),
('1915','Entrada de mercadoria ou bem recebido para conserto ou reparo'),
('1916','Retorno de mercadoria ou bem remetido para conserto ou reparo'),
('1920','Entrada de vasilhame ou sacaria'),('1921','Retorno de vasilhame ou sacaria'),
('1949','Outra entrada de mercadoria ou prestação de serviço não especificada'),
('5101','Venda de produção do estabelecimento'),('5102','Venda de mercadoria adquirida ou recebida de terceiros'),
('5103','Venda de produção do estabelecimento, efetuada fora do estabelecimento'),
('5104','Venda de mercadoria adquirida ou recebida de terceiros, efetuada fora do estabelecimento'),
('5116','Venda de produção do estabelecimento originada de encomenda para entrega futura'),
('5117','Venda de mercadoria adquirida ou recebida de terceiros, originada de encomenda para entrega futura'),
('5124','Industrialização efetuada para outra empresa'),
('5151','Transferência de produção do estabelecimento'),
('5152','Transferência de mercadoria adquirida ou recebida de terceiros'),
('5201','Devolução de compra para industrialização ou produção rural'),('5202','Devolução de compra para comercialização'),
('5401','Venda de produção do estabelecimento em operação com produto sujeito ao regime de substituição tributária, na condição de contribuinte substituto'),
('5403','Venda de mercadoria adquirida ou recebida de terceiros em operação com mercadoria sujeita ao regime de substituição tributária, na condição de contribuinte substituto'),
('5405','Venda de mercadoria adquirida ou recebida de terceiros em operação com mercadoria sujeita ao regime de substituição tributária, na condição de contribuinte substituído'),
('5411','Devolução de compra para comercialização em operação com mercadoria sujeita ao regime de substituição tributária'),
('5551','Venda de bem do ativo imobilizado'),('5556','Devolução de compra de material de uso ou consumo'),
('5901','Remessa para industrialização por encomenda'),
('5902','Retorno de mercadoria utilizada na industrialização por encomenda'),
('5904','Remessa para venda fora do estabelecimento'),
('5905','Remessa para depósito fechado ou armazém geral'),
('5908','Remessa de bem por conta de contrato de comodato'),
('5909','Retorno de bem recebido por conta de contrato de comodato'),
('5910','Remessa em bonificação, doação ou brinde'),('5911','Remessa de amostra grátis'),
('5912','Remessa de mercadoria ou bem para demonstração'),
('5913','Retorno de mercadoria ou bem recebido para demonstração'),
('5915','Remessa de mercadoria ou bem para conserto ou reparo'),
('5916','Retorno de mercadoria ou bem recebido para conserto ou reparo'),
('5920','Remessa de vasilhame ou sacaria'),('5921','Devolução de vasilhame ou sacaria'),
('5927','Lançamento efetuado a título de baixa de estoque decorrente de perda, roubo ou deterioração'),
('5929','Lançamento efetuado em decorrência de emissão de documento fiscal relativo a operação ou prestação também registrada em equipamento Emissor de Cupom Fiscal - ECF'),
('5933','Prestação de serviço tributado pelo ISSQN'),
('5949','Outra saída de mercadoria ou prestação de serviço não especificado');
INSERT INTO Cfops (Codigo, Descricao)
SELECT CONCAT(IF(LEFT(Codigo,1)='1','2','6'), SUBSTRING(Codigo,2)), Descricao FROM Cfops WHERE Codigo NOT IN ('5405','5927');
INSERT INTO Cfops (Codigo, Descricao) VALUES
('6107','Venda de produção do estabelecimento, destinada a não contribuinte'),
('6108','Venda de mercadoria adquirida ou recebida de terceiros, destinada a não contribuinte'),
('3101','Compra para industrialização ou produção rural'),('3102','Compra para comercialização'),
('3949','Outra entrada de mercadoria ou prestação de serviço não especificada'),
('7101','Venda de produção do estabelecimento'),('7102','Venda de mercadoria adquirida ou recebida de terceiros'),
('7949','Outra saída de mercadoria ou prestação de serviço não especificado');
UPDATE Cfops SET Grupo = Codigo DIV 100 * 100;

-- ICMS: IcmsTipo 1 = CST (regime normal), 2 = CSOSN (Simples Nacional)
INSERT INTO Tabela_Icms (IcmsCstCsosn, IcmsDescricao, IcmsTipo) VALUES
('00','Tributada integralmente',1),('10','Tributada e com cobrança do ICMS por substituição tributária',1),
('20','Com redução de base de cálculo',1),('30','Isenta ou não tributada e com cobrança do ICMS por substituição tributária',1),
('40','Isenta',1),('41','Não tributada',1),('50','Suspensão',1),('51','Diferimento',1),
('60','ICMS cobrado anteriormente por substituição tributária',1),
('70','Com redução de base de cálculo e cobrança do ICMS por substituição tributária',1),('90','Outras',1),
('101','Tributada pelo Simples Nacional com permissão de crédito',2),
('102','Tributada pelo Simples Nacional sem permissão de crédito',2),
('103','Isenção do ICMS no Simples Nacional para faixa de receita bruta',2),
('201','Tributada pelo Simples Nacional com permissão de crédito e com cobrança do ICMS por substituição tributária',2),
('202','Tributada pelo Simples Nacional sem permissão de crédito e com cobrança do ICMS por substituição tributária',2),
('203','Isenção do ICMS no Simples Nacional para faixa de receita bruta e com cobrança do ICMS por substituição tributária',2),
('300','Imune',2),('400','Não tributada pelo Simples Nacional',2),
('500','ICMS cobrado anteriormente por substituição tributária (substituído) ou por antecipação',2),('900','Outros',2);

-- IPI, PIS e COFINS: tipo 0 = entrada, 1 = saída
INSERT INTO Tabela_Ipi (IpiCst, IpiDescricao, IpiTipo) VALUES
('00','Entrada com recuperação de crédito',0),('01','Entrada tributada com alíquota zero',0),('02','Entrada isenta',0),
('03','Entrada não-tributada',0),('04','Entrada imune',0),('05','Entrada com suspensão',0),('49','Outras entradas',0),
('50','Saída tributada',1),('51','Saída tributada com alíquota zero',1),('52','Saída isenta',1),
('53','Saída não-tributada',1),('54','Saída imune',1),('55','Saída com suspensão',1),('99','Outras saídas',1);

INSERT INTO Tabela_Pis (PisCst, PisDescricao, PisTipo) VALUES
('01','Operação Tributável com Alíquota Básica',1),('02','Operação Tributável com Alíquota Diferenciada',1),
('03','Operação Tributável com Alíquota por Unidade de Medida de Produto',1),
('04','Operação Tributável Monofásica - Revenda a Alíquota Zero',1),('05','Operação Tributável por Substituição Tributária',1),
('06','Operação Tributável a Alíquota Zero',1),('07','Operação Isenta da Contribuição',1),
('08','Operação sem Incidência da Contribuição',1),('09','Operação com Suspensão da Contribuição',1),
('49','Outras Operações de Saída',1),('99','Outras Operações',1),
('50','Operação com Direito a Crédito - Vinculada Exclusivamente a Receita Tributada no Mercado Interno',0),
('51','Operação com Direito a Crédito - Vinculada Exclusivamente a Receita Não Tributada no Mercado Interno',0),
('52','Operação com Direito a Crédito - Vinculada Exclusivamente a Receita de Exportação',0),
('53','Operação com Direito a Crédito - Vinculada a Receitas Tributadas e Não-Tributadas no Mercado Interno',0),
('54','Operação com Direito a Crédito - Vinculada a Receitas Tributadas no Mercado Interno e de Exportação',0),
('55','Operação com Direito a Crédito - Vinculada a Receitas Não-Tributadas no Mercado Interno e de Exportação',0),
('56','Operação com Direito a Crédito - Vinculada a Receitas Tributadas e Não-Tributadas no Mercado Interno, e de Exportação',0),
('60','Crédito Presumido - Operação de Aquisição Vinculada Exclusivamente a Receita Tributada no Mercado Interno',0),
('61','Crédito Presumido - Operação de Aquisição Vinculada Exclusivamente a Receita Não-Tributada no Mercado Interno',0),
('62','Crédito Presumido - Operação de Aquisição Vinculada Exclusivamente a Receita de Exportação',0),
('63','Crédito Presumido - Operação de Aquisição Vinculada a Receitas Tributadas e Não-Tributadas no Mercado Interno',0),
('64','Crédito Presumido - Operação de Aquisição Vinculada a Receitas Tributadas no Mercado Interno e de Exportação',0),
('65','Crédito Presumido - Operação de Aquisição Vinculada a Receitas Não-Tributadas no Mercado Interno e de Exportação',0),
('66','Crédito Presumido - Operação de Aquisição Vinculada a Receitas Tributadas e Não-Tributadas no Mercado Interno, e de Exportação',0),
('67','Crédito Presumido - Outras Operações',0),
('70','Operação de Aquisição sem Direito a Crédito',0),('71','Operação de Aquisição com Isenção',0),
('72','Operação de Aquisição com Suspensão',0),('73','Operação de Aquisição a Alíquota Zero',0),
('74','Operação de Aquisição sem Incidência da Contribuição',0),('75','Operação de Aquisição por Substituição Tributária',0),
('98','Outras Operações de Entrada',0),('99','Outras Operações',0);
INSERT INTO Tabela_Cofins (CofinsCst, CofinsDescricao, CofinsTipo) SELECT PisCst, PisDescricao, PisTipo FROM Tabela_Pis;

INSERT INTO Tabela_OrigemIcms (OrigemID, OrigemDescricao) VALUES
(0,'Nacional, exceto as indicadas nos códigos 3, 4, 5 e 8'),
(1,'Estrangeira - Importação direta, exceto a indicada no código 6'),
(2,'Estrangeira - Adquirida no mercado interno, exceto a indicada no código 7'),
(3,'Nacional, mercadoria ou bem com Conteúdo de Importação superior a 40% e inferior ou igual a 70%'),
(4,'Nacional, cuja produção tenha sido feita em conformidade com os processos produtivos básicos'),
(5,'Nacional, mercadoria ou bem com Conteúdo de Importação inferior ou igual a 40%'),
(6,'Estrangeira - Importação direta, sem similar nacional, constante em lista da CAMEX e gás natural'),
(7,'Estrangeira - Adquirida no mercado interno, sem similar nacional, constante em lista da CAMEX e gás natural'),
(8,'Nacional, mercadoria ou bem com Conteúdo de Importação superior a 70%');

-- Primeiro usuário (login ADMIN, senha 123; troque a senha no cadastro de usuários)
INSERT INTO Usuarios (Nome, Usuario, Senha, Situacao) VALUES ('ADMINISTRADOR','ADMIN','123',1);
