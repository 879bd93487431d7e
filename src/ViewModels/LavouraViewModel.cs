/*
 * View model for editing a lavoura: its properties wrap the nested record and keep dependent
 * fields and lists in step as choices change. Changing IdFazenda reloads Talhoes, clears the
 * talhão and keeps the typed Area. Choosing a talhão proposes its AreaUtil, and changing the
 * cultura reloads Variedades and clears the variedade. Changing TipoDeCultura reloads Culturas and
 * clears a cultura no longer among them. Edits to the fields named in camposDoCalculo recompute
 * seeds and production through the record's own PropertyChanged. Salva validates, posts the record
 * and closes the view with OK.
 */
using DataTransfer.DTO;
using Domain.entity;
using Facilities.Caches;
using Facilities.classes;
using GRBase.viewModel;
using Infra.Type;
using RenvoLio.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WebserviceClients.Rest;
using WebserviceClients.Services;

namespace RenvoLio.ViewModels
{
    public class LavouraViewModel : VmBase
    {
        /// <summary>
        /// Changes to these fields rerun calcula; calcula's own outputs are not listed, so writing
        /// them does not start it again.
        /// </summary>
        private static readonly string[] camposDoCalculo = { "Area", "Produtividade", "Populacao", "Pms", "Germinacao", "Coeficiente" };

        private readonly ILavouraView view;

        public EditaLavouraDTO EditaLavoura { get; }

        private EditaLavouraDTO.LavouraDTO lavoura => EditaLavoura.Lavoura;

        public List<EmpresaDTO> Empresas => Cache.EmpresaCache.Empresas;

        public List<Fazenda> Fazendas => CacheLocal.Fazendas;

        public ExtendedBindingList<EditaTalhaoDTO.TalhaoDTO> Talhoes { get; } = new ExtendedBindingList<EditaTalhaoDTO.TalhaoDTO>();

        public List<string> TiposDeCulturas { get; } = new List<string> { "COMERCIAL", "COBERTURA" };

        public ExtendedBindingList<CulturaDTO> Culturas { get; } = new ExtendedBindingList<CulturaDTO>();

        public ExtendedBindingList<VariedadeDTO> Variedades { get; } = new ExtendedBindingList<VariedadeDTO>();

        public string UnidadeDeArea => Cache.ParametroDeSistemaCache.ValorDeParametro("UNIDADE_DE_AREA").Trim();

        public string UnidadeDeProducao => Cache.ParametroDeSistemaCache.ValorDeParametro("UNIDADE_DE_PRODUCAO").Trim();

        public int IdFazenda
        {
            get => lavoura.IdFazenda;
            set
            {
                // Equal values return early, so rebinding the same fazenda does not reload Talhoes
                // and clear the choice.
                if (IdFazenda == value) return;
                lavoura.IdFazenda = value;
                var fazenda = Fazendas.FirstOrDefault(f => f.Id == value);
                // An unknown id leaves the name and registration fields null.
                lavoura.NomeFazenda = fazenda?.Nome;
                lavoura.NumeroDaInscricaoEstadual = fazenda?.NumeroDaInscricaoEstadual;
                // The plot list picks a plot while it reloads; that pick and its area are undone.
                var area = Area;
                carregaTalhoes();
                // Clears IdTalhao, CodigoTalhao and NomeTalhao for the new fazenda.
                defineTalhao(0);
                Area = area;
                notify(nameof(IdFazenda));
            }
        }

        public int IdTalhao
        {
            get => lavoura.IdTalhao;
            set
            {
                if (IdTalhao == value) return;
                defineTalhao(value);
                // Choosing a plot proposes its useful area.
                var talhao = Talhoes.FirstOrDefault(t => t.IdTalhao == value);
                // A talhão with AreaUtil 120 sets Area to 120; an id not in Talhoes leaves Area as
                // it was.
                if (talhao != null) Area = talhao.AreaUtil;
            }
        }

        public decimal Area
        {
            get => lavoura.Area;
            set
            {
                if (Area == value) return;
                lavoura.Area = value;
                notify(nameof(Area));
            }
        }

        public int IdCultura
        {
            get => lavoura.IdCultura;
            set
            {
                if (IdCultura == value) return;
                // defineCultura also reloads Variedades and clears the variedade.
                defineCultura(value);
            }
        }

        public int IdVariedade
        {
            get => lavoura.IdVariedade;
            set
            {
                if (IdVariedade == value) return;
                defineVariedade(value);
            }
        }

        public LavouraViewModel(ILavouraView view, EditaLavouraDTO editaLavoura)
        {
            this.view = view;
            EditaLavoura = editaLavoura;
            carregaTalhoes();
            carregaCulturas();
            carregaVariedades();
            calcula();
            // Subscribing last means the initial loads and calculation do not trigger
            // lavoura_PropertyChanged.
            lavoura.PropertyChanged += lavoura_PropertyChanged;
        }

        public void IncluiVariedade()
        {
            try
            {
                // A variedade needs a cultura, so the user is told and no editor opens.
                if (IdCultura == 0)
                {
                    view.showInfo("Selecione a cultura da variedade!");
                    return;
                }
                var variedade = new VariedadeDTO
                {
                    IdCultura = IdCultura,
                    NomeDaCultura = Culturas.FirstOrDefault(c => c.Id == IdCultura)?.Nome,
                    Ativo = true
                };
                // A cancelled edit adds nothing.
                if (!view.EditaVariedade(variedade)) return;
                CacheLocal.Variedades = null;
                Variedades.AddItem(variedade);
                // Selects the new variedade by its Id.
                defineVariedade(variedade.Id);
            }
            catch (Exception excecao)
            {
                view.showMessage(excecao);
            }
        }

        public void Salva()
        {
            try
            {
                var mensagens = new List<string>();
                // Every failed check is listed together; only Area, IdTalhao, TipoDeCultura and
                // IdCultura are required, so the variedade is optional.
                if (Area <= 0) mensagens.Add("É necessário informar a área!");
                if (IdTalhao == 0) mensagens.Add("É necessário informar o talhão!");
                if (string.IsNullOrEmpty(lavoura.TipoDeCultura)) mensagens.Add("É necessário informar o tipo!");
                if (IdCultura == 0) mensagens.Add("É necessário informar a cultura!");
                if (mensagens.Any())
                {
                    view.showMessage(string.Join(Environment.NewLine, mensagens));
                    return;
                }
                view.showWaitCursor();
                // The Id of the returned IdentificadorDTO is stored on the record.
                lavoura.IdLavoura = RestClient.Post<IdentificadorDTO>("PlanejamentoAgricolaAPI/SalvaLavoura", lavoura).Id;
                view.DialogResult = DialogResult.OK;
            }
            catch (Exception excecao)
            {
                view.showMessage(excecao);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        private void lavoura_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(lavoura.TipoDeCultura))
            {
                carregaCulturas();
                // A cultura excluded by the new type is cleared, for example a cultura flagged
                // only Comercial when the type becomes COBERTURA.
                if (!Culturas.Any(c => c.Id == IdCultura)) defineCultura(0);
            }
            else if (camposDoCalculo.Contains(e.PropertyName))
            {
                calcula();
            }
        }

        private void calcula()
        {
            // Sementes = Populacao × Pms / (Germinacao × 10000) × Coeficiente, or zero when
            // Germinacao is zero. For example, 300000 × 150 / (90 × 10000) × 1 = 50.
            lavoura.Sementes = lavoura.Germinacao == 0 ? 0 : lavoura.Populacao * lavoura.Pms / (lavoura.Germinacao * 10000) * lavoura.Coeficiente;
            lavoura.SementesTotal = lavoura.Sementes * lavoura.Area;
            // Producao is Produtividade × Area rounded with Math.Round's default to-even rule, so
            // 2.5 becomes 2.
            lavoura.Producao = (int)Math.Round(lavoura.Produtividade * lavoura.Area);
        }

        private void defineTalhao(int id)
        {
            var talhao = Talhoes.FirstOrDefault(t => t.IdTalhao == id);
            // An unknown id, including 0, clears the code and name.
            lavoura.IdTalhao = id;
            lavoura.CodigoTalhao = talhao?.Codigo;
            lavoura.NomeTalhao = talhao?.Nome;
            notify(nameof(IdTalhao));
        }

        private void defineCultura(int id)
        {
            lavoura.IdCultura = id;
            lavoura.NomeCultura = Culturas.FirstOrDefault(c => c.Id == id)?.Nome;
            carregaVariedades();
            // Clearing the variedade keeps it from pointing at one outside the new cultura's list.
            defineVariedade(0);
            notify(nameof(IdCultura));
        }

        private void defineVariedade(int id)
        {
            lavoura.IdVariedade = id;
            lavoura.NomeDaVaridade = Variedades.FirstOrDefault(v => v.Id == id)?.Nome;
            notify(nameof(IdVariedade));
        }

        private void carregaTalhoes()
            => Talhoes.Replace(IdFazenda == 0 ? new EditaTalhaoDTO.TalhaoDTO[0]
                : PlanejamentoAgricola.ListaTalhoesDaFazenda(Login.SessionId, IdFazenda));

        private void carregaCulturas()
            => Culturas.Replace(CacheLocal.Culturas.Where(c => lavoura.TipoDeCultura == "COBERTURA" ? c.Cobertura == 1 : c.Comercial == 1));

        private void carregaVariedades()
            => Variedades.Replace(CacheLocal.Variedades.Where(v => v.IdCultura == IdCultura));

    }
}
