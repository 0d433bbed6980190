/*
 * Queries one state's taxpayer registry and flattens the reply. consultar sets the version and
 * state on the base class, builds a TConsCad request naming the document type and value, and sends
 * it. It then deserializes TRetConsCad and copies each returned registration into an
 * NfeInfCadastro, including the address fields when they are present.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlbeLix.Nfe.Schema200;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Util;

namespace AlbeLix.Nfe.Services
{
    public class NfeConsultaCadastro : NfeServiceCore
    {
        public NfeConsultaCadastroRetorno consultar(NfeUfEnum uf, NfeTipoDocumentoEnum tipo, string documento)
        {
            // The version is looked up per state, and the state is stored in ufConsulta on the
            // base class before the call is made.
            base.servicoVersao = base.parametros.getVersaoServico(uf, NfeServicoEnum.NFE_CONSULTA_CADASTRO);
            base.ufConsulta = uf;

            TConsCad consCad = new TConsCad();
            consCad.versao = servicoVersao.Versao;
            consCad.infCons = new TConsCadInfCons();

            consCad.infCons.UF = getUf(uf);
            consCad.infCons.xServ = "CONS-CAD"; //Nunca será alterado
            
            //Verifica qual o tipo que será informado na consulta
            ItemChoiceType tipoEnum = ItemChoiceType.IE;

            // tipoEnum starts as IE, so any NfeTipoDocumentoEnum value not listed below is sent as
            // an IE.
            switch (tipo)
            {
                case NfeTipoDocumentoEnum.IE: tipoEnum = ItemChoiceType.IE; break;
                case NfeTipoDocumentoEnum.CNPJ: tipoEnum = ItemChoiceType.CNPJ; break;
                case NfeTipoDocumentoEnum.CPF: tipoEnum = ItemChoiceType.CPF; break;
            }

            consCad.infCons.ItemElementName = tipoEnum;
            // The document string goes out as given; no formatting or digit check is done here.
            consCad.infCons.Item = documento;

            //Serializar o objeto
            XmlNode data = Serializacao.serializar(consCad);

            //Efetua a comunicação com o serviço
            string resultado = executar(data.OuterXml);

            XmlNode xmlResult = extrairRespostaXml(resultado);
            TRetConsCad retorno = (TRetConsCad)Serializacao.deserializar(xmlResult, typeof(TRetConsCad));

            NfeConsultaCadastroRetorno retornoFormatado = new NfeConsultaCadastroRetorno();
            retornoFormatado.CodigoStatus = retorno.infCons.cStat;
            retornoFormatado.Motivo = retorno.infCons.xMotivo;
            // Cadastros is never null; it stays an empty list when the reply carries no
            // registrations.
            retornoFormatado.Cadastros = new List<NfeInfCadastro>();

            if (retorno.infCons.infCad != null)
            {
                foreach (TRetConsCadInfConsInfCad cad in retorno.infCons.infCad)
                {
                    NfeInfCadastro _infCadastro = new NfeInfCadastro();
                    _infCadastro.IE = cad.IE;

                    // At most one of CNPJ and CPF is set; if the element is neither, both stay
                    // null.
                    switch (cad.ItemElementName)
                    {
                        case ItemChoiceType2.CNPJ: _infCadastro.CNPJ = cad.Item; break;
                        case ItemChoiceType2.CPF: _infCadastro.CPF = cad.Item; break;
                    }

                    _infCadastro.UF = cad.UF.ToString();
                    // Enum fields are stored as their numeric value in text; for example, a member
                    // whose value is 1 becomes "1".
                    _infCadastro.SituacaoContrib = ((int)cad.cSit).ToString();
                    _infCadastro.CredenciamentoNfe = ((int)cad.indCredNFe).ToString();
                    _infCadastro.CredenciamentoCTe = ((int)cad.indCredCTe).ToString();
                    _infCadastro.RazaoSocial = cad.xNome;
                    _infCadastro.NomeFantasia = cad.xFant;
                    _infCadastro.RegimeApuracao = cad.xRegApur;
                    _infCadastro.CNAE = cad.CNAE;
                    _infCadastro.IEUnica = cad.IEUnica;
                    _infCadastro.IEAtual = cad.IEAtual;

                    // Without an ender element, all address fields stay null.
                    if (cad.ender != null)
                    {
                        _infCadastro.Logradouro = cad.ender.xLgr;
                        _infCadastro.Numero = cad.ender.nro;
                        _infCadastro.Complemento = cad.ender.xCpl;
                        _infCadastro.Bairro = cad.ender.xBairro;
                        _infCadastro.CodigoMunicipioIBGE = cad.ender.cMun;
                        _infCadastro.Municipio = cad.ender.xMun;
                        _infCadastro.CEP = cad.ender.CEP;
                    }

                    retornoFormatado.Cadastros.Add(_infCadastro);
                }
            }

            return retornoFormatado;
        }

        #region Métodos Privados

        /// <summary>
        /// Maps between the two enums by member name, so both must spell each state the same way.
        /// Enum.Parse throws ArgumentException if TUfCons has no member with that name.
        /// </summary>
        private TUfCons getUf(NfeUfEnum uf)
        {
            string ufString = Enum.GetName(typeof(NfeUfEnum), uf);
            return (TUfCons)Enum.Parse(typeof(TUfCons), ufString);
        }
        #endregion
    }
}
