/*
 * Sets up the equipment-registration form's controller-IP and facial-device controls to match the
 * model chosen in cb_Modelos and the form's editandoEquip mode. ativaCampos reads the selected
 * DataRowView and converts its N_IDMODELO column to an int. It then picks a branch by
 * editandoEquip (0, 1 or 2) and, inside that branch, a case by model id (1 to 9, or default).
 * Every path that reaches a branch hides the two facial IP boxes and both turn-direction rows. The
 * paths differ in whether lb_IP1 and mtb_controladora are enabled and, in mode 2, whether
 * cb_sentidoGiroControladora is enabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Timers;
using System.Security.Cryptography;
using System.Data.SQLite;
using System.Net.Http;
using Newtonsoft.Json;
using System.Text.Encodings.Web;
using System.Net.Http.Headers;
using System.Text.Json;
using Guna.UI2.WinForms;
using ClosedXML;
using ClosedXML.Excel;
using MySql.Data.MySqlClient;
using System.ComponentModel.DataAnnotations;
using ZXing;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Json;
using System.Net.Http.Json;

namespace SelsaRia
{
    public partial class F_CadastroEquipamento : Form
    {

        // GUARDA OS CAMPOS DE INDICE BLOQUEADOS OU DESBLOQUEADOS
        public void ativaCampos()
        {
            // No model selected, so the form takes a neutral layout and returns before
            // editandoEquip is read. This layout is therefore the same in every mode. The IP label
            // stays enabled, but mtb_controladora is disabled, so no controller IP can be typed
            // until a model is picked.
            if (cb_Modelos.SelectedItem == null)
            {
                lb_IP1.Enabled = true;
                lb_IP1.Text = "IP:";
                // With the label enabled and the masked box disabled, the caption reads normally
                // while the box itself refuses focus and typing.
                mtb_controladora.Enabled = false;

                lb_IP2.Visible = false;
                lb_IP2.Text = "FACIAL 1:";
                mtb_facial1.Enabled = false;
                // Both facial boxes are disabled as well as hidden, so neither can take focus or
                // input while no model is selected.
                mtb_facial1.Visible = false;

                lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 2:";
                lb_sentidoGiroFacial1.Visible = false;
                cb_sentidoGiroFacial1.Visible = false;

                lb_IP3.Visible = false;
                lb_IP3.Text = "FACIAL 2:";
                mtb_facial2.Enabled = false;
                mtb_facial2.Visible = false;

                // The turn-direction labels and combo boxes are only hidden, never disabled, and
                // their Enabled state is left as it was before the call.
                lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                lb_sentidoGiroFacial2.Visible = false;
                cb_sentidoGiroFacial2.Visible = false;
                // Returning here keeps the DataRowView cast and the Convert.ToInt32 call below
                // from running against a null item.
                return;
            }
            // The as cast yields null when the item is not a DataRowView, for example when the
            // combo box holds plain objects rather than rows of a bound DataTable or DataView. The
            // method then returns and leaves every control exactly as it was.
            DataRowView linhaModelo = cb_Modelos.SelectedItem as DataRowView;
            if (linhaModelo == null)
                return;
            // The column value goes through Convert.ToInt32, so a numeric string such as "3"
            // becomes 3. A DBNull value throws InvalidCastException and stops the method before
            // any control changes.
            int idModelo = Convert.ToInt32(linhaModelo["N_IDMODELO"]);
            // PARA INSERIR NOVO EQUIPAMENTO
            if (editandoEquip == 0)
            {
                // Mode 0, new equipment. For ids 1 to 9, both lb_IP1 and mtb_controladora are
                // disabled, so no controller IP can be entered. An editandoEquip value other than
                // 0, 1 or 2 matches none of the three branches, so the method then ends after the
                // id conversion without touching any control.
                switch (idModelo)
                {
                    // Example: a selected row whose N_IDMODELO is 1, while editandoEquip is 0,
                    // runs this block. Afterwards lb_IP1 and mtb_controladora are disabled, and
                    // lb_IP2, lb_IP3, both facial boxes and both turn-direction rows are hidden.
                    case 1:
                        lb_IP1.Text = "IP:";
                        // Disabling the label only greys its caption; input is actually blocked by
                        // disabling mtb_controladora on the next line.
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        // The numbered cases hide lb_IP2 and lb_IP3 without assigning their Text.
                        // Those labels keep whatever caption was last written, which happens only
                        // in the no-selection block and the default blocks.
                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        // The turn-direction captions are rewritten on every pass even though the
                        // labels stay hidden, so their Text reflects whichever branch ran last.
                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // Case 2 assigns exactly the same values as case 1. Within mode 0, ids 1 to 9
                    // all produce one identical layout.
                    case 2:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 3:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 4:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // Each id repeats its own full block rather than sharing one. Changing the
                    // layout for a single model means editing only that case, and the other ids
                    // will not follow the change.
                    case 5:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 6:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 7:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 8:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // Nine is the highest id with its own case. An id of 10 or more, zero or a
                    // negative id falls through to default, which enables lb_IP1, unlike this
                    // block.
                    case 9:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = false;
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // Any id outside 1 to 9 lands here. This block sets the same properties to the
                    // same values as the no-selection block at the top, so an unknown model in
                    // mode 0 looks identical to having no model selected. The label is enabled
                    // while the IP box stays disabled.
                    default:
                        lb_IP1.Enabled = true;
                        lb_IP1.Text = "IP:";
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        lb_IP2.Text = "FACIAL 1:";
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        lb_IP3.Text = "FACIAL 2:";
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                }

            }
            // PARA EDITAR EQUIPAMENTO EXISTENTE
            else if(editandoEquip == 1)
            {
                // Mode 1, editing an existing record. For ids 1 to 9 and for default alike, lb_IP1
                // and mtb_controladora are enabled so the stored controller IP can be changed. The
                // facial rows stay hidden, as in mode 0.
                switch (idModelo)
                {
                    case 1:
                        lb_IP1.Text = "IP:";
                        // Enabling the label and the box here is the only difference from the same
                        // id in mode 0, where both are disabled.
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        // The facial boxes are disabled and hidden in editing too, so no path in
                        // this mode exposes facial IP entry.
                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 2:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 3:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // Example: a row with N_IDMODELO 4 while editandoEquip is 1 runs this block.
                    // lb_IP1 and mtb_controladora end enabled, and lb_IP2, lb_IP3, mtb_facial1,
                    // mtb_facial2 and both turn-direction rows end hidden.
                    case 4:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;

                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 5:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // No mode 1 case assigns cb_sentidoGiroControladora. If a mode 2 pass has
                    // enabled that selector, rerunning the method in mode 1 leaves it enabled.
                    case 6:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 7:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 8:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 9:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // In mode 1 the default block also enables mtb_controladora, so an id outside
                    // 1 to 9 still allows the IP to be edited. It differs from the numbered cases
                    // only in also writing the lb_IP2 and lb_IP3 captions.
                    default:
                        lb_IP1.Enabled = true;
                        lb_IP1.Text = "IP:";
                        mtb_controladora.Enabled = true;

                        lb_IP2.Visible = false;
                        lb_IP2.Text = "FACIAL 1:";
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;

                        lb_IP3.Visible = false;
                        lb_IP3.Text = "FACIAL 2:";
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                }
            }
            else if (editandoEquip == 2)
            {
                // Mode 2 gives ids 1 to 9 the mode 1 layout and also sets
                // cb_sentidoGiroControladora.Enabled to true. This method never sets that selector
                // back to false, so later passes in any mode leave it enabled once it has been
                // enabled.
                switch (idModelo)
                {
                    // Example: N_IDMODELO 1 with editandoEquip 2 ends with lb_IP1,
                    // mtb_controladora and cb_sentidoGiroControladora all enabled, and every
                    // facial control hidden.
                    case 1:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        // Enabling the controller's turn-direction selector is what separates mode
                        // 2 from mode 1. The selector's Visible property is not touched anywhere
                        // in this method.
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 2:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 3:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // Case 4 here matches case 4 of mode 1, with one addition: the turn-direction
                    // selector is enabled.
                    case 4:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;

                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 5:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 6:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 7:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // As with every other id from 1 to 9 in this switch, case 8 leaves the
                    // controller IP editable and the facial rows hidden.
                    case 8:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    case 9:
                        lb_IP1.Text = "IP:";
                        lb_IP1.Enabled = true;
                        mtb_controladora.Enabled = true;
                        cb_sentidoGiroControladora.Enabled = true;

                        lb_IP2.Visible = false;
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;
                        
                        lb_IP3.Visible = false;
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                    // Unlike the mode 1 default, this block disables mtb_controladora and does not
                    // assign cb_sentidoGiroControladora. The result matches the no-selection
                    // layout. Example: N_IDMODELO 12 with editandoEquip 2 ends with the IP label
                    // enabled, the IP box disabled, and the selector left in its prior state.
                    default:
                        lb_IP1.Enabled = true;
                        lb_IP1.Text = "IP:";
                        // For an id outside 1 to 9, mtb_controladora ends enabled only in mode 1.
                        // In mode 0 and mode 2 the default blocks leave it disabled.
                        mtb_controladora.Enabled = false;

                        lb_IP2.Visible = false;
                        lb_IP2.Text = "FACIAL 1:";
                        mtb_facial1.Enabled = false;
                        mtb_facial1.Visible = false;

                        lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial1.Visible = false;
                        cb_sentidoGiroFacial1.Visible = false;

                        lb_IP3.Visible = false;
                        lb_IP3.Text = "FACIAL 2:";
                        mtb_facial2.Enabled = false;
                        mtb_facial2.Visible = false;

                        // Like every other path, this default ends with both facial rows and both
                        // turn-direction rows hidden, so this method never shows any facial
                        // control.
                        lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                        lb_sentidoGiroFacial2.Visible = false;
                        cb_sentidoGiroFacial2.Visible = false;
                        break;
                }


            }
}


    }
}
