-- STAND-IN: local copy of the licence/registration database ("AdminConnectionString") that the
-- program reaches directly; only the tables and columns that AutenticacaoControl and
-- EmpresaWEBControl use. Loaded into `albelix_admin` by scripts/db.sh.
SET NAMES utf8mb4;

CREATE TABLE StatusEmpresas (
  ID INT NOT NULL,
  Descricao VARCHAR(100) NULL,
  Liberacao INT NOT NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Empresas (
  ID INT NOT NULL AUTO_INCREMENT,
  Nome VARCHAR(150) NULL,
  Razao VARCHAR(150) NULL,
  Contato VARCHAR(100) NULL,
  Endereco VARCHAR(150) NULL,
  Numero VARCHAR(20) NULL,
  Complemento VARCHAR(80) NULL,
  Bairro VARCHAR(80) NULL,
  Cep VARCHAR(10) NULL,
  MunicipioID INT NULL,
  Fone1 VARCHAR(20) NULL,
  Fone2 VARCHAR(20) NULL,
  CNPJ VARCHAR(20) NULL,
  IE VARCHAR(20) NULL,
  Site VARCHAR(150) NULL,
  StatusID INT NULL,
  DataCadastro DATETIME NULL,
  DataAtualizacao DATETIME NULL,
  DataExpiracao DATETIME NULL,
  DiaVencimento SMALLINT NULL,
  ValorMensal DECIMAL(15,2) NULL,
  Negociacao TEXT NULL,
  ValorInstalacao DECIMAL(15,2) NULL,
  Mensal DECIMAL(15,2) NULL,
  UsuarioCadastrouID INT NULL,
  UsuarioUltimaAlteracaoID INT NULL,
  Email VARCHAR(150) NULL,
  Observacoes TEXT NULL,
  Bloqueado INT NULL,
  AlbeLix INT NULL,
  NomeContador VARCHAR(100) NULL,
  FoneContador VARCHAR(20) NULL,
  EmailContador VARCHAR(150) NULL,
  QuantidadeNFeEmitidaHomologacao INT NULL,
  DataUltimaNFeEmitidaHomologacao DATETIME NULL,
  QuantidadeNFeEmitidaProducao INT NULL,
  DataUltimaNFeEmitidaProducao DATETIME NULL,
  PRIMARY KEY (ID),
  KEY ix_empresas_cnpj (CNPJ)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE EmpresasBloqueios (
  ID INT NOT NULL AUTO_INCREMENT,
  EmpresaID INT NOT NULL,
  DataBloqueio DATETIME NOT NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The program registers new companies itself with StatusID 9; they wait for release (Liberacao 0).
INSERT INTO StatusEmpresas (ID, Descricao, Liberacao) VALUES
(2,'Bloqueada',0),(9,'Cadastro automático - aguardando liberação',0);
