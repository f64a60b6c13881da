#region Using directives

using System.IO.Compression;
using System.Reflection.Emit;
using System.Web;
using System.Windows.Forms;
using Alvilix.Controls.Vista;
using Alvilix.Data;
using WeifenLuo.WinFormsUI.Docking;
using MivaLia;
using ICSharpCode.SharpZipLib.Zip;
using FirebirdSql.Data.FirebirdClient;
using AxShockwaveFlashObjects;
using System.Diagnostics.CodeAnalysis;
using Alvilix.Common;
using MivaLia.SelraLin;

#endregion
namespace Alvilix.MivaLiaClient
{
    public partial class FormVehicleCard : DockContent
    {
        /// <summary>
        /// Sets field visibility and labels for the given vehicle kind in two phases. The first
        /// phase hides the tonnage, total weight, price-without-VAT and sport groups, and shows the
        /// doors, seats, body, fuel, power, volume and colour groups. The final switch then
        /// overrides per kind, so it must stay last. Any kind with no case there keeps the
        /// first-phase result.
        /// </summary>
        public void ShowControlsOfKind(KindCode aKind)
        {            
            // zakladni nastaveni    
            lblCountOfSeats.Text = string.Format("{0}:", Resources.Resource.CountOfSeats);  
            //dostupnost poli pro specialni vozidla
            switch (aKind)
            { 
                case KindCode.Truck:
                case KindCode.TruckTrailer:
                case KindCode.SemiTrailer:
                case KindCode.CarTrailer:
                    break;              
                default:               
                    // Trucks reach the tonnage fields through this break, but this switch only
                    // hides and never shows them. The final switch turns them on for the truck and
                    // trailer cases.
                    lblTonage.Visible = txtTonage.Visible = lblTonageUnits.Visible = false;
                    break;
            }
            //dostupnost technicke maximalni hmotnosti
            switch (aKind)
            {
                case KindCode.TruckTrailer:
                case KindCode.SemiTrailer:
                case KindCode.CarTrailer:
                    break;
                default:
                    // Trucks also land here, so only truck trailer, semi-trailer and car trailer ever show
                    // total weight, via the final switch.
                    lblTotalWeight.Visible = txtTotalWeight.Visible = lblTotalWeightUnits.Visible = false;
                    break;
            }

            //dostupnost ceny bez DPH
            if (aKind != KindCode.UsefulCar &&
                aKind != KindCode.Truck  &&
                aKind != KindCode.Machine &&
                aKind != KindCode.Bus &&
                aKind != KindCode.TruckTrailer &&
                aKind != KindCode.SemiTrailer)
            {
                // Machine and bus are not in this list, so they skip the hiding here. The final
                // switch still shows the fields for them explicitly, together with useful car,
                // truck and the trailer group.
                lblPriceWithoutDPH.Visible = txtPriceWithoutDPH.Visible = lblWithoutDPH.Visible = false;
                cbxPreferredPriceWithoutDPH.Visible = false;
            }

            // dvere a sedadla
            switch (aKind)
            {                              
                case KindCode.Caravan:
                case KindCode.Truck:
                    break;
                default:
                {
                    // Caravan and truck never reach this branch, so their doors are not shown
                    // here. The final switch hides doors for truck again, as it does for house car.
                    if (aKind != KindCode.Machine &&
                        aKind !=KindCode.HouseCar   &&
                        aKind !=KindCode.Motorbike     &&   
                        aKind !=KindCode.TruckTrailer  &&                       
                        aKind !=KindCode.SemiTrailer &&
                        aKind !=KindCode.CarTrailer)
                    {
                        lblCountOfDoors.Visible = txtCountOfDoors.Visible = true;
                    }                    
                    break;
                }
            }

            // House car passes this test and keeps the seat field. The final switch only relabels it
            // as beds, and caravan likewise gets it relabelled as people.
            if (aKind != KindCode.Motorbike        && 
                aKind != KindCode.Machine     &&
                aKind != KindCode.TruckTrailer     &&                
                aKind != KindCode.SemiTrailer     &&
                aKind != KindCode.CarTrailer)
            {               
                lblCountOfSeats.Visible = txtCountOfSeats.Visible = true;
            }
            
            // typ karoserie
            if (aKind != KindCode.Caravan)
            {
                // Caravan is the only kind excluded here, and the final switch hides body for
                // it again.
                lblBody.Visible = comboBody.Visible = true;                
            }

            // typ paliva a motoru
            switch (aKind)
            {
                case KindCode.Caravan:
                case KindCode.SemiTrailer:
                case KindCode.CarTrailer:
                    break;
                default:
                {
                    // This covers truck trailer, which the case list above leaves out. As a result, no
                    // trailer-like kind shows fuel or power.
                    if (aKind != KindCode.TruckTrailer)
                    {
                        lblFuel.Visible = comboFuels.Visible = true;
                        // Power is shown both in kW and PS, so the two inputs and their unit
                        // labels are always toggled together.
                        lblPowerEngine.Visible = txtPowerEngineKw.Visible = lblkW.Visible = txtPowerEnginePs.Visible = lblPS.Visible = true;
                    }
                    break;
                }
            }

            // objem motoru
            switch (aKind)
            {
                case KindCode.Caravan:
                case KindCode.CarTrailer:
                    break;
                default:
                {
                    // Caravan and car trailer are handled by the case list, and machine,
                    // truck trailer and semi-trailer by this test. Together they are the kinds without a
                    // swept volume field.
                    if (aKind != KindCode.Machine &&
                        aKind != KindCode.TruckTrailer &&
                        aKind != KindCode.SemiTrailer)
                    {
                        lblSweptVolume.Visible = txtSweptVolume.Visible = lblccm.Visible = true;
                    }                    
                    break;
                }
            }

            // barva vozidla
            if (aKind != KindCode.Machine       &&
                aKind != KindCode.TruckTrailer       &&
                aKind != KindCode.SemiTrailer       &&
                aKind != KindCode.CarTrailer)
            {
                // Equipment, service book, metallic and first-owner checkboxes follow the colour
                // group and share its exclusions. The final switch hides them again for machine
                // and the trailer group.
                lblColor.Visible = comboColors.Visible = true;
                cbxMetalic.Visible = true;
                cbxServiceBook.Visible = true;
                cbxFirstOwner.Visible = true;
                btnEditEquipment.Visible = txtEquipment.Visible = true;
            }

            // Sport is hidden for every kind except car and motorbike here, and the final switch
            // re-shows it only for those two.
            switch (aKind)
            {
                case KindCode.Car:
                case KindCode.Motorbike:
                    break;
                default:
                    cbxSport.Visible = false;
                    break;
            }                    
            // The width is reset before the final switch so that the machine width of 220 does not
            // carry over to a later call for another kind.
            comboBody.DropDownWidth = Const.ComboBodyNormalDropDownWidth;  

            // Assignments here run last and win over the earlier blocks. When adding a kind, check
            // both phases.
            switch (aKind)
            {           
                case KindCode.Bus:                    
                    lblPriceWithoutDPH.Visible = txtPriceWithoutDPH.Visible = lblWithoutDPH.Visible = true;
                    cbxPreferredPriceWithoutDPH.Visible = true;
                    break;  
                case KindCode.Car:
                    cbxSport.Visible = true;
                    break;
                // The seat label was reset to the seats text at the start, so this relabel and the
                // house car one apply only to the current kind.
                case KindCode.Caravan:
                    lblBody.Visible = comboBody.Visible = false;
                    lblFuel.Visible = comboFuels.Visible = false;
                    lblPowerEngine.Visible = txtPowerEngineKw.Visible = lblkW.Visible = txtPowerEnginePs.Visible = lblPS.Visible = false;
                    lblSweptVolume.Visible = txtSweptVolume.Visible = lblccm.Visible = false;
                    lblCountOfDoors.Visible = txtCountOfDoors.Visible = false;
                    lblCountOfSeats.Text = string.Format("{0}:", Resources.Resource.CountOfPeople);
                    break;
                // House car keeps seats visible from the earlier block, and here they are relabelled
                // to beds.
                case KindCode.HouseCar:
                    lblCountOfDoors.Visible = txtCountOfDoors.Visible = false;  
                    lblCountOfSeats.Text = string.Format("{0}:", Resources.Resource.CountOfBeds);
                    break;
                // Machine drops equipment, colour and owner flags but keeps body, shown with a
                // wider dropdown of 220 against the default 160.
                case KindCode.Machine:
                    btnEditEquipment.Visible = txtEquipment.Visible = false;
                    comboBody.DropDownWidth = Const.ComboBodyMachineDropDownWidth;        
                    lblSweptVolume.Visible = txtSweptVolume.Visible = lblccm.Visible = false;
                    txtCountOfDoors.Visible = lblCountOfDoors.Visible = false;
                    lblCountOfSeats.Visible = txtCountOfSeats.Visible = false;                    
                    lblColor.Visible = comboColors.Visible = false;
                    cbxServiceBook.Visible = false;
                    cbxMetalic.Visible = false;
                    cbxFirstOwner.Visible = false;     
                    lblPriceWithoutDPH.Visible = txtPriceWithoutDPH.Visible = lblWithoutDPH.Visible = true;
                    cbxPreferredPriceWithoutDPH.Visible = true;
                    break;
                case KindCode.UsefulCar:
                    lblPriceWithoutDPH.Visible = txtPriceWithoutDPH.Visible = lblWithoutDPH.Visible = true;
                    cbxPreferredPriceWithoutDPH.Visible = true;
                    break;
                case KindCode.Truck:
                    txtCountOfDoors.Visible = lblCountOfDoors.Visible = false;
                    txtTonage.Visible = lblTonage.Visible = lblTonageUnits.Visible = true; 
                    lblPriceWithoutDPH.Visible = txtPriceWithoutDPH.Visible = lblWithoutDPH.Visible = true;
                    cbxPreferredPriceWithoutDPH.Visible = true;
                    break;
                // These three kinds are treated as unpowered loads. Engine, doors, seats and
                // colour are hidden, while tonnage, total weight and price without VAT are shown.
                case KindCode.TruckTrailer:
                case KindCode.CarTrailer:
                case KindCode.SemiTrailer:
                    lblFuel.Visible = comboFuels.Visible = false;
                    lblPowerEngine.Visible = txtPowerEngineKw.Visible = lblkW.Visible = txtPowerEnginePs.Visible = lblPS.Visible = false;
                    lblSweptVolume.Visible = txtSweptVolume.Visible = lblccm.Visible = false;
                    txtCountOfDoors.Visible = lblCountOfDoors.Visible = false;
                    lblCountOfSeats.Visible = txtCountOfSeats.Visible = false;                            
                    txtTonage.Visible = lblTonage.Visible = lblTonageUnits.Visible = true;                    
                    btnEditEquipment.Visible = txtEquipment.Visible = false;
                    lblColor.Visible = comboColors.Visible = false;
                    cbxServiceBook.Visible = false;
                    cbxMetalic.Visible = false;
                    cbxFirstOwner.Visible = false;     
                    lblPriceWithoutDPH.Visible = txtPriceWithoutDPH.Visible = lblWithoutDPH.Visible = true;
                    cbxPreferredPriceWithoutDPH.Visible = true;                    
                    lblTotalWeight.Visible = txtTotalWeight.Visible = lblTotalWeightUnits.Visible = true;
                    break;              
                // Motorbike hides doors and seats here even though the earlier seat block already
                // excluded it. Sport stays visible for motorbikes.
                case KindCode.Motorbike:
                    txtCountOfDoors.Visible = lblCountOfDoors.Visible = false;
                    txtCountOfSeats.Visible = lblCountOfSeats.Visible = false;
                    cbxSport.Visible = true;
                    break;
            }            
           
        }           
                
    }
}
