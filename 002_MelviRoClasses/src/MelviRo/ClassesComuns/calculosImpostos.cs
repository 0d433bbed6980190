/*
 * Calculates the taxes for one invoice item from its tax group and returns them in a
 * calculosImpostosInfo. The group row decides ICMS and IPI (only when the first character of
 * Tributo_IcmsOrIssqn is "1"), then PIS and COFINS. After that come optional ICMS ST, looked up by
 * item NCM and destination state, optional IBPT approximate tax values, and an interstate ICMS
 * split for final consumers. Row 0 of each lookup table is read directly, so an empty group or
 * item table raises an exception outside the DIFAL block. A group ID of 0 or less returns an
 * object with every value at its default.
 */
using MelviRo.Classes;
using System;
using System.Data;

namespace MelviRo.ClassesComuns
{
    public class calculosImpostosControl
    {
        /// <summary>
        /// paramDtEmpresa row 0 must supply Codigo, used for the item lookup, and Cidade;
        /// paramDadosDestinatario row 0 supplies the client or supplier city and the client fields
        /// used for DIFAL. Percentages read from the tables are on a 0–100 scale and are divided by
        /// 100 here.
        /// </summary>
        public calculosImpostosInfo CalcularImpostoNovoAltetix(int paramGrupoImpostoID, decimal paramTotalItem, int paramProdutoID, DataTable paramDadosDestinatario, DataTable paramDtEmpresa)
        {
            tributacao_GrupoImpostoControl objGrupoImpostoControl = new tributacao_GrupoImpostoControl();
            itensControl objControleItem = new itensControl();
            itensNcmSubstituicaoTributariaControl objControlNCMST = new itensNcmSubstituicaoTributariaControl();
            ibptControl objControlIbpt = new ibptControl();

            //OBJETO RETORNO 
            calculosImpostosInfo objInfo = new calculosImpostosInfo();

            if (paramGrupoImpostoID > 0)
            {
                // The item's NCM from this row drives the ST, IBPT and DIFAL lookups below.
                DataTable dtItensControl = objControleItem.PesquisarItemPorCodigo(Convert.ToInt32(paramDtEmpresa.Rows[0]["Codigo"]), paramProdutoID);

                DataTable dtGrupoImpostoControl = new DataTable();

                dtGrupoImpostoControl = objGrupoImpostoControl.PesquisarGrupoPorCodigo(paramGrupoImpostoID);

                // CARREGANDO DADOS DO GRUPO DE IMPOSTOS DO PRODUTO
                objInfo.NFeItemGrupoImpostoID = Convert.ToInt32(dtGrupoImpostoControl.Rows[0]["Tributo_ID"]);
                objInfo.NFeItemGrupoImpostoDescricao = dtGrupoImpostoControl.Rows[0]["Tributo_Descricao"].ToString();
                objInfo.NFeItemCFOP = dtGrupoImpostoControl.Rows[0]["Tributo_CFOP"].ToString();
                objInfo.NFeItemGerarFinanceiro = Convert.ToBoolean(dtGrupoImpostoControl.Rows[0]["Tributo_GerarFinanceiro"]);

                // INICIO DO CÁLCULO


                if (dtGrupoImpostoControl.Rows[0]["Tributo_IcmsOrIssqn"].ToString().Substring(0, 1).Equals("1")) // ICMS
                {
                    objInfo.NFeItemIcmsOrigem = dtGrupoImpostoControl.Rows[0]["Tributo_IcmsOrigem"].ToString();
                    objInfo.NFeItemIcmsCstCsosn = dtGrupoImpostoControl.Rows[0]["Tributo_IcmsCst"].ToString();

                    // The stored value is the share of the total kept as base, so the reduction is
                    // its complement: a base of 80 gives a reduction of 20, and a base above 100
                    // would go negative and is clamped to 0 on the next line.
                    objInfo.NFeItemIcmsPercentualReducaoBaseCalculo = 100 - Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_IcmsPercentualBaseCalculo"]);

                    if (objInfo.NFeItemIcmsPercentualReducaoBaseCalculo < 0) objInfo.NFeItemIcmsPercentualReducaoBaseCalculo = 0;

                    // Example: a total of 200 with a base share of 80 gives a base of 160, and a
                    // rate of 18 then gives ICMS of 28.80 below.
                    objInfo.NFeItemIcmsBaseCalculo = (paramTotalItem * Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_IcmsPercentualBaseCalculo"]) / 100);

                    objInfo.NFeItemIcmsPercentual = Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_IcmsPercentual"]);

                    objInfo.NFeItemIcmsValor = (objInfo.NFeItemIcmsBaseCalculo * objInfo.NFeItemIcmsPercentual / 100);

                    objInfo.NFeItemIpiCst = dtGrupoImpostoControl.Rows[0]["Tributo_IpiCst"].ToString();
                    // IPI is only computed in the ICMS branch, so an ISSQN group leaves IPI at 0,
                    // which also keeps it out of the ST base below.
                    objInfo.NFeItemIpiBaseCalculo = (paramTotalItem * Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_IpiPercentualBaseCalculo"]) / 100);
                    objInfo.NFeItemIpiPercentual = Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_IpiPercentual"]);
                    objInfo.NFeItemIpiValor = (objInfo.NFeItemIpiBaseCalculo * objInfo.NFeItemIpiPercentual / 100);

                    // An empty credit rate counts as 0; a positive rate applies to the whole item
                    // total, not the reduced base, so 2.5 on 200 gives 5.
                    decimal decValorAliquotaCredito = !String.IsNullOrEmpty(dtGrupoImpostoControl.Rows[0]["Tributo_IcmsPercentualCredito"].ToString()) ?
                                                        Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_IcmsPercentualCredito"]) : 0;
                    if (decValorAliquotaCredito > 0)
                    {
                        objInfo.NFeItemIcmsPercentualCredito = decValorAliquotaCredito;
                        objInfo.NFeItemIcmsValorCredito = (paramTotalItem * decValorAliquotaCredito / 100);
                    }
                }
                else // ISSQN
                {

                }
                objInfo.NFeItemPisCst = dtGrupoImpostoControl.Rows[0]["Tributo_PisCst"].ToString();
                // Base type "2" takes the stored value itself as the base amount; any other type
                // treats it as a share of the total. For example, 100 on 200 gives 200, and a rate
                // of 1.65 then gives 3.30.
                if (dtGrupoImpostoControl.Rows[0]["Tributo_PisTipoBaseCalculo"].ToString().Equals("2"))
                {
                    objInfo.NFeItemPisBaseCalculo = Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_PisPercentualBaseCalculo"]);
                }
                else
                {
                    objInfo.NFeItemPisBaseCalculo = (paramTotalItem * Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_PisPercentualBaseCalculo"]) / 100);
                }
                objInfo.NFeItemPisPercentual = Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_PisPercentual"]);
                objInfo.NFeItemPisValor = (objInfo.NFeItemPisBaseCalculo * objInfo.NFeItemPisPercentual / 100);

                objInfo.NFeItemCofinsCst = dtGrupoImpostoControl.Rows[0]["Tributo_CofinsCst"].ToString();
                // Same base rule as PIS: type "2" uses the stored value as the amount, otherwise
                // it is a share of the item total.
                if (dtGrupoImpostoControl.Rows[0]["Tributo_CofinsTipoBaseCalculo"].ToString().Equals("2"))
                {
                    objInfo.NFeItemCofinsBaseCalculo = Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_CofinsPercentualBaseCalculo"]);
                }
                else
                {
                    objInfo.NFeItemCofinsBaseCalculo = (paramTotalItem * Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_CofinsPercentualBaseCalculo"]) / 100);
                }
                objInfo.NFeItemCofinsPercentual = Convert.ToDecimal(dtGrupoImpostoControl.Rows[0]["Tributo_CofinsPercentual"]);
                objInfo.NFeItemCofinsValor = (objInfo.NFeItemCofinsBaseCalculo * objInfo.NFeItemCofinsPercentual / 100);

                //ICMS ST
                bool boolResultadoConversao = false;

                try
                {
                    boolResultadoConversao = true;
                }
                catch (Exception)
                {
                    boolResultadoConversao = false;
                }

                int intUf = 0;

                try
                {
                    // The first two characters of the client city ID are read as the state number.
                    // If that fails for any reason (missing column, short or non-numeric text),
                    // the supplier city is used, and a failure there is not caught.
                    intUf = Convert.ToInt32(paramDadosDestinatario.Rows[0]["ClienteCidadeID"].ToString().Substring(0, 2));
                }
                catch (Exception)
                {
                    intUf = Convert.ToInt32(paramDadosDestinatario.Rows[0]["FornecedorCidadeID"].ToString().Substring(0, 2));
                }

                if (Convert.ToBoolean(dtGrupoImpostoControl.Rows[0]["Tributo_CalcularIcmsST"]).Equals(true) && boolResultadoConversao.Equals(true))
                {
                    // No row for this NCM and state leaves every ST field at 0.
                    DataTable dadosICMSST = objControlNCMST.PesquisarResgistro(dtItensControl.Rows[0]["ItemNCM"].ToString(), intUf);
                    if (dadosICMSST.Rows.Count > 0)
                    {
                        // State number 51 uses the second formula below; every other state
                        // computes the base first and then the value.
                        if (!intUf.Equals(51))
                        {
                            objInfo.NFeItemIcmsSTIva = Convert.ToDecimal(dadosICMSST.Rows[0]["STIva"]);
                            objInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario = Convert.ToDecimal(dadosICMSST.Rows[0]["STAliquotaInternaDestinatario"]);

                            if (objInfo.NFeItemIcmsSTIva > 0 && objInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario > 0)
                            {
                                // The base adds IPI to the total and raises it by the IVA share;
                                // the ST due is the destination rate on that base minus the item's
                                // own ICMS. Example: 200 with no IPI and IVA 40 gives 280, 18% of
                                // that is 50.40, and less 28.80 leaves 21.60. Unless both IVA and
                                // rate are positive, base and value stay 0, though IVA and rate
                                // are still stored.
                                objInfo.NFeItemIcmsSTBaseCalculo = ((paramTotalItem + objInfo.NFeItemIpiValor) * (1 + (objInfo.NFeItemIcmsSTIva / 100)));
                                objInfo.NFeItemIcmsSTValor = (((objInfo.NFeItemIcmsSTBaseCalculo * (objInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario / 100)) - objInfo.NFeItemIcmsValor));
                            }

                        }
                        else // MVA AJUSTADO
                        {
                           
                            decimal decValorIva = 0;

                            // An IVA that cannot be converted counts as 0, which skips this branch
                            // without storing anything.
                            try
                            {
                                decValorIva = Convert.ToDecimal(dadosICMSST.Rows[0]["STIva"]);
                            }
                            catch (Exception)
                            {
                                decValorIva = 0;
                            }

                            if (decValorIva > 0)
                            {
                                // Here the IVA is applied directly to total plus IPI to give the
                                // ST value, and the zero terms add nothing; 200 at IVA 10 gives
                                // 20.
                                objInfo.NFeItemIcmsSTValor = (((paramTotalItem + objInfo.NFeItemIpiValor + Convert.ToDecimal(0) + Convert.ToDecimal(0) + Convert.ToDecimal(0)) * decValorIva) / 100);

                                if (objInfo.NFeItemIcmsSTValor > 0)
                                {
                                    // The base is then worked back from own ICMS plus ST over the
                                    // destination rate: (28.80 + 20) × 100 / 18 ≈ 271.11. A zero
                                    // rate leaves the base at 0 instead of dividing by zero.
                                    if (Convert.ToDecimal(dadosICMSST.Rows[0]["STAliquotaInternaDestinatario"]) > 0)
                                        objInfo.NFeItemIcmsSTBaseCalculo = ((objInfo.NFeItemIcmsValor + objInfo.NFeItemIcmsSTValor) * 100) / Convert.ToDecimal(dadosICMSST.Rows[0]["STAliquotaInternaDestinatario"]);
                                }

                                // IVA and rate are stored whenever IVA is positive, even if the ST
                                // value came out as 0.
                                objInfo.NFeItemIcmsSTIva = decValorIva;
                                objInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario = Convert.ToDecimal(dadosICMSST.Rows[0]["STAliquotaInternaDestinatario"]);
                            }
                        }
                    }
                }

                //IBPT - £ei da Transparência Tribut‡ria - Lei Federal 12.741/2012
                if (Convert.ToBoolean(dtGrupoImpostoControl.Rows[0]["Tributo_CalcularIBPT"]).Equals(true))
                {
                    ibptInfo objIbptInfo = new ibptInfo();
                    objIbptInfo = objControlIbpt.PesquisarValoresIBPT(dtItensControl.Rows[0]["ItemNCM"].ToString());

                    // A null result leaves all three approximate values at 0.
                    if (objIbptInfo != null)
                    {
                        objInfo.NFeItemValorAproximadoTributosFederal = objInfo.NFeItemValorAproximadoTributosEstadual = objInfo.NFeItemValorAproximadoTributosMunicipal = 0;
                        // Each sphere gets its IBPT rate as a percentage of the total: 200 at
                        // 13.45 gives 26.90.
                        objInfo.NFeItemValorAproximadoTributosFederal = paramTotalItem / 100 * Convert.ToDecimal(objIbptInfo.IbptAliquotaNacional);
                        objInfo.NFeItemValorAproximadoTributosEstadual = paramTotalItem / 100 * Convert.ToDecimal(objIbptInfo.IbptAliquotaEstadual);
                        objInfo.NFeItemValorAproximadoTributosMunicipal = paramTotalItem / 100 * Convert.ToDecimal(objIbptInfo.IbptAliquotaMunicipal);
                    }
                }

                //ICMS DIFAL
                try
                {
                    // Runs only when the destination row has a client name, so rows without one
                    // skip this block.
                    if (!String.IsNullOrEmpty(paramDadosDestinatario.Rows[0]["ClienteNomeRazaoSocial"].ToString()))
                    {
                        int intUfDestino = Convert.ToInt32(paramDadosDestinatario.Rows[0]["ClienteCidadeID"].ToString().Substring(0, 2));
                        int intUfEmitente = Convert.ToInt32(paramDtEmpresa.Rows[0]["Cidade"].ToString().Substring(0, 2));
                        bool boolInterestadual = !intUfDestino.Equals(intUfEmitente);
                        int intTipoTributo = Convert.ToInt32(dtGrupoImpostoControl.Rows[0]["Tributo_Tipo"]);
                        bool boolConsumidorFinal = Convert.ToBoolean(paramDadosDestinatario.Rows[0]["ClienteConsumidorFinal"]);

                        // DIFAL applies only to an interstate sale to a final consumer with
                        // Tributo_Tipo 1.
                        if (boolInterestadual && boolConsumidorFinal && intTipoTributo.Equals(1))
                        {
                            objInfo.TemIcmsDestino = true;

                            //Pesquisa a aliquota interestadual
                            estadosAliquotasControl objControlEstadosAliquotas = new estadosAliquotasControl();
                            DataTable dtAliquota = objControlEstadosAliquotas.PesquisarRegistro(intUfEmitente, intUfDestino);

                            decimal decAliquotaInterestadual = 0;
                            decimal decFatorPartilha = 0;

                            if (dtAliquota.Rows.Count > 0)
                            {
                                // With no rate row for this state pair, the interstate rate stays
                                // at 0.
                                decAliquotaInterestadual = Math.Round(Convert.ToDecimal(dtAliquota.Rows[0]["ICMSAliquota"]), 2);
                            }

                            // The destination share depends on the current year of the machine
                            // clock, not on any invoice date: 40 from 2016, 60 in 2017, 80 in
                            // 2018, 100 from 2019 on, and 0 before 2016.
                            int intAnoAtual = DateTime.Now.Year;

                            if (intAnoAtual >= 2019)
                                decFatorPartilha = 100;
                            else if (intAnoAtual >= 2018)
                                decFatorPartilha = 80;
                            else if (intAnoAtual >= 2017)
                                decFatorPartilha = 60;
                            else if (intAnoAtual >= 2016)
                                decFatorPartilha = 40;

                            decimal decBaseCalculo = paramTotalItem;

                            itensNcmSubstituicaoTributariaControl objControlNCMDestino = new itensNcmSubstituicaoTributariaControl();
                            DataTable dtNcmDestino = objControlNCMDestino.PesquisarResgistro(dtItensControl.Rows[0]["ItemNcm"].ToString(), intUfDestino);

                            decimal decAliquotaInterna = 0;
                            decimal decPercentualFCP = 0;

                            // The destination internal rate comes from the same NCM table as ST,
                            // read for the destination state; an empty value or no row gives 0.
                            if (dtNcmDestino.Rows.Count > 0)
                            {
                                decAliquotaInterna = !String.IsNullOrEmpty(dtNcmDestino.Rows[0]["STAliquotaInternaDestinatario"].ToString()) ?
                                                        Math.Round(Convert.ToDecimal(dtNcmDestino.Rows[0]["STAliquotaInternaDestinatario"]), 2) : 0;
                            }

                            // A negative difference is clamped to 0. Example: internal 18,
                            // interstate 12 and a total of 200 give a difference of 6 and a DIFAL
                            // of 12.00; at a share of 80, the destination gets 9.60 and the sender
                            // 2.40.
                            decimal decDifal = decAliquotaInterna - decAliquotaInterestadual;
                            if (decDifal < 0)
                                decDifal = 0;

                            decimal decValorFCP = Math.Round(decBaseCalculo * (decPercentualFCP / 100), 2);
                            decimal decValorDifal = Math.Round(decBaseCalculo * (decDifal / 100), 2);
                            decimal decValorDestinatario = Math.Round(decValorDifal * (decFatorPartilha / 100), 2);
                            // The sender amount is the remainder, so the two shares add back to
                            // the rounded DIFAL.
                            decimal decValorRemetente = Math.Round(decValorDifal - decValorDestinatario, 2);

                            objInfo.BaseCalculoUFDestinatario = decBaseCalculo;
                            objInfo.AliquotaInterestadual = decAliquotaInterestadual;
                            objInfo.AliquotaInterna = decAliquotaInterna;
                            objInfo.PercentualPartilha = decFatorPartilha;
                            objInfo.PercentualFCP = decPercentualFCP;
                            objInfo.ValorFCP = decValorFCP;
                            objInfo.ValorICMSDestinatario = decValorDestinatario;
                            objInfo.ValorICMSRemetetente = decValorRemetente;
                        }
                    }
                }
                catch (Exception)
                {
                    objInfo.TemIcmsDestino = false;
                }
            }

            // Fields not reached by the chosen branches keep their default zero, null or false
            // values.
            return objInfo;
        }

    }

    public class ProdutosSubstituicaoTributariaInfo
    {
    }
}
