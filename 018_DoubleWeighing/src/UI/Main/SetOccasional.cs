/*
 * Lets the operator enter a product, customer and plate code plus extra fields, and on saving
 * makes them the current items of the three catalogue managers. The constructor sets texts, code
 * lengths and the virtual keyboard. Init must run before the form is used: it resets the page,
 * applies configuration, subscribes to each manager's CurrentChanged, and binds each code group to
 * that manager's current item. While the form is open, leaving a text box previews the matching
 * record. Save and exit resolves all codes through one command, then unsubscribes and closes.
 * pDbConnected is shared by every lookup, so one database failure changes how all later lookups
 * behave.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.Controls.CommonControls;
using AccessLvl;
using AdvUIControls;
using AdvUIDataManager;
using DoubleWeighing;
using DoubleWeighing.Localization;
using Log;

namespace DoubleWeighing.UI.Main
{
     internal partial class SetOccasional : AdvUIForm
     {
          /// <summary>
          /// Starts true and is only ever set to false, by the first exception from any code
          /// lookup. After that, LostFocus previews do nothing, save builds new items from the
          /// typed codes without querying, and fieldPanel.Save is skipped.
          /// </summary>
          private bool pDbConnected = true;

          public SetOccasional()
          {
               // Must come first, because the calls below set properties on controls that
               // InitializeComponent creates.
               InitializeComponent();
               initResource();
               initItem();
               initKeyboard();
          }

          private void initKeyboard()
          {
               // One keyboard instance is shared by the three code boxes and the fields panel.
               AdvKeyboard KeyBoard = new AdvKeyboard(this);
               uiTextBoxProduct.SetVirtualKeyboard(KeyBoard);
               uiTextBoxPlate.SetVirtualKeyboard(KeyBoard);
               uiTextBoxCustomer.SetVirtualKeyboard(KeyBoard);

               fieldPanel.SetVirtualKeyboard(KeyBoard);
          }

          /// <summary>
          /// Set Data
          /// </summary>
          internal void Init()
          {
               // Init can be called again on a reused form. Forcing page 0 means the form always
               // reopens on the code page, even if it was left on the fields page.
               uiPagePanel.SelectedPageIndex = 0;
               checkConfiguration();
               fieldPanel.SetMaxLength();

               // Handlers are attached before setData, so a current-item change raised while the
               // data loads is already reflected in the grids.
               setEvents();
               setData();
          }

          /// <summary>
          /// Méthode permettant d'attacher les évènements.
          /// </summary>
          private void setEvents()
          {
               // The managers are reached through static members, so these subscriptions keep this
               // form referenced until resetEvents removes them. Both closing paths call
               // resetEvents.
               Catalogue.Product.ProductDbManager.ProductDbMgr.CurrentChanged += new DBLib.CurrentItemManager<Catalogue.Product.Product>.CurrentChangedHandler(productDbMgr_CurrentChanged);
               Catalogue.Customer.CustomerDbManager.CustomerDbMgr.CurrentChanged += new DBLib.CurrentItemManager<Catalogue.Customer.Customer>.CurrentChangedHandler(customerDbMgr_CurrentChanged);
               Catalogue.Plate.PlateDbManager.PlateDbMgr.CurrentChanged += new DBLib.CurrentItemManager<Catalogue.Plate.Plate>.CurrentChangedHandler(plateDbMgr_CurrentChanged);
          }

          /// <summary>
          /// Méthode permettant de détacher les évènements.
          /// </summary>
          private void resetEvents()
          {
               // Removal works with new delegate instances because delegate equality compares the
               // target object and the method, not the instance.
               Catalogue.Product.ProductDbManager.ProductDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<Catalogue.Product.Product>.CurrentChangedHandler(productDbMgr_CurrentChanged);
               Catalogue.Customer.CustomerDbManager.CustomerDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<Catalogue.Customer.Customer>.CurrentChangedHandler(customerDbMgr_CurrentChanged);
               Catalogue.Plate.PlateDbManager.PlateDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<Catalogue.Plate.Plate>.CurrentChangedHandler(plateDbMgr_CurrentChanged);
          }

          /// <summary>
          /// Méthode permettant d'effacer les données d'affichage.
          /// </summary>
          private void clearAll()
          {
               // Only display state is cleared here. The managers' current items stay as they are
               // until save assigns them again.
               Utility.ClearDataContext(uiGridPanelProduct);
               Utility.ClearDataContext(uiGridPanelPlate);
               Utility.ClearDataContext(uiGridPanelCustomer);

               fieldPanel.ClearValue();
          }

          private void initItem()
          {
               // Limits each code box to the code length its manager allows, so typed codes fit
               // the catalogue.
               uiTextBoxPlate.MaxLength = Catalogue.Plate.PlateDbManager.PlateDbMgr.Code_Max_Length;
               uiTextBoxCustomer.MaxLength = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Code_Max_Length;
               uiTextBoxProduct.MaxLength = Catalogue.Product.ProductDbManager.ProductDbMgr.Code_Max_Length;
          }

          /// <summary>
          /// Mise à jour des données d'affichage.
          /// </summary>
          private void setData()
          {
               // Clearing first makes the fields panel and the three groups start empty before the
               // current items and field data are loaded again.
               clearAll();
               uiGridPanelProduct.DataContext = Catalogue.Product.ProductDbManager.ProductDbMgr.Current;
               uiGridPanelCustomer.DataContext = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Current;
               uiGridPanelPlate.DataContext = Catalogue.Plate.PlateDbManager.PlateDbMgr.Current;
               fieldPanel.LoadData();
          }

          private void productDbMgr_CurrentChanged(IDbCommand command)
          {
               // CurrentChanged may be raised off the UI thread. In that case the handler
               // re-invokes itself on the control's thread with the same command and returns, so
               // DataContext is only set on the UI thread. The customer and plate handlers follow
               // the same pattern.
               if (uiGridPanelProduct.InvokeRequired)
               {
                    uiGridPanelProduct.Invoke(new DBLib.CurrentItemManager<Catalogue.Product.Product>.CurrentChangedHandler(productDbMgr_CurrentChanged), new object[] { command });
                    return;
               }
               uiGridPanelProduct.DataContext = Catalogue.Product.ProductDbManager.ProductDbMgr.Current;
          }

          private void customerDbMgr_CurrentChanged(IDbCommand command)
          {
               // Any control created by this form answers for the form's UI thread, so checking
               // the label rather than the customer grid gives the same result.
               if (uiLabelCustomer.InvokeRequired)
               {
                    uiLabelCustomer.Invoke(new DBLib.CurrentItemManager<Catalogue.Customer.Customer>.CurrentChangedHandler(customerDbMgr_CurrentChanged), new object[] { command });
                    return;
               }
               uiGridPanelCustomer.DataContext = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Current;
          }

          private void plateDbMgr_CurrentChanged(IDbCommand command)
          {
               if (uiGridPanelPlate.InvokeRequired)
               {
                    uiGridPanelPlate.Invoke(new DBLib.CurrentItemManager<Catalogue.Plate.Plate>.CurrentChangedHandler(plateDbMgr_CurrentChanged), new object[] { command });
                    return;
               }
               uiGridPanelPlate.DataContext = Catalogue.Plate.PlateDbManager.PlateDbMgr.Current;
          }

          /// <summary>
          /// Cache ou affiche les boutons de disponibilité des zones.
          /// </summary>
          private void checkConfiguration()
          {
               // A null setting counts as off. A disabled label keeps its list from being opened
               // for that catalogue.
               uiLabelPlate.Enabled = Catalogue.Configuration.Manager.Instance.PlateCfg.Enabled ?? false;
               uiLabelProduct.Enabled = Catalogue.Configuration.Manager.Instance.ProductCfg.Enabled ?? false;
               uiLabelCustomer.Enabled = Catalogue.Configuration.Manager.Instance.CustomerCfg.Enabled ?? false;
               // One setting controls both the fields panel and the only button that reaches its
               // page, so the second page cannot be reached when fields are off.
               uiButtonNextPage.Enabled = fieldPanel.Enabled = Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled ?? false;
          }

          /// <summary>
          /// Initialise les textes des libellés et des boutons.
          /// </summary>
          private void initResource()
          {
               uiLabelCustomer.Text = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.TextHeader;
               uiLabelPlate.Text = Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader;
               uiLabelProduct.Text = Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader;
               uiButtonSaveExit.Text = Resource.txt_SaveAndExit;
               uiButtonClearAll.Text = Resource.txt_ClearData;
               uiButtonExit.Text = Resource.txt_Cancel;
          }

          /// <summary>
          /// Méthode du bouton page suivante.
          /// </summary>
          private void uiButtonNextPage_Click(object sender, UIMouseEventArgs e)
          {
               uiPagePanel.ShowNextPage(200);
          }

          /// <summary>
          /// Méthode du bouton page précédente.
          /// </summary>
          private void uiButtonPreviousPage_Click(object sender, UIMouseEventArgs e)
          {
               uiPagePanel.ShowPreviousPage(200);
          }

          /// <summary>
          /// Méthode du bouton Enregistrer, On enregistre l'élément puis on ferme.
          /// </summary>
          private void uiButtonSaveExit_Click(object sender, UIMouseEventArgs e)
          {
               IDbCommand command = null;
               try
               {
                    // All three lookups and the field save share this command. The finally block
                    // always closes it, unsubscribes and closes the form, even after an error, so
                    // a failed save still ends the dialog.
                    command = DBManager.Instance.AppDbConnectionManager.CreateCommand();
                    this.setCurrentProduct(command);
                    this.setCurrentCustomer(command);
                    this.setCurrentPlate(command);

                    // If any lookup above failed, the field values are not saved, but the form
                    // still closes.
                    if (pDbConnected)
                         fieldPanel.Save(command);
               }
               catch (Exception ex)
               {
                    LogFile.ShowError(ex);
               }
               finally
               {
                    DBManager.Instance.AppDbConnectionManager.Close(command);
                    resetEvents();
                    this.Close();
               }
          }

          /// <summary>
          /// Makes the manager's current product match the typed code. Empty text clears Current. A
          /// found record becomes Current directly. If no record is found, or the lookup failed or
          /// was skipped, a new Product carrying only the code goes through SetCurrent with the
          /// shared command. For example, typing "A12" with no matching record sets a new Product
          /// whose Code is "A12". Whitespace is not empty text, so " " also produces a new item.
          /// </summary>
          private void setCurrentProduct(IDbCommand command)
          {
               Catalogue.Product.Product product = null;

               if (string.IsNullOrEmpty(uiTextBoxProduct.Text))
               {
                    Catalogue.Product.ProductDbManager.ProductDbMgr.Current = null;
                    return;
               }
               if (pDbConnected)
               {
                    try
                    {
                         product = Catalogue.Product.ProductDbManager.ProductDbMgr.Repository.SelectByCode(uiTextBoxProduct.Text, command);
                    }
                    catch (Exception ex)
                    {
                         // Lookups are skipped from now on, so this error is shown once rather
                         // than for every later field.
                         pDbConnected = false;
                         LogFile.ShowError(ex);
                    }
               }
               if (product == null)
               {
                    product = new Catalogue.Product.Product();
                    product.Code = uiTextBoxProduct.Text;
                    Catalogue.Product.ProductDbManager.ProductDbMgr.SetCurrent(product, command);
               }
               else
                    Catalogue.Product.ProductDbManager.ProductDbMgr.Current = product;
          }

          /// <summary>
          /// Only previews the match and never changes the manager's Current. The lookup runs
          /// without the save command, even for empty text.
          /// </summary>
          private void uiTextBoxProduct_LostFocus(object sender, EventArgs e)
          {
               if (!pDbConnected) return;

               Catalogue.Product.Product product = null;
               try
               {
                    product = Catalogue.Product.ProductDbManager.ProductDbMgr.Repository.SelectByCode(uiTextBoxProduct.Text);
               }
               catch (Exception ex)
               {
                    pDbConnected = false;
                    LogFile.ShowError(ex);
               }
               // When nothing matches, only the description is blanked. The group stays bound to
               // whatever item it had before.
               if (product != null)
                    uiGridPanelProduct.DataContext = product;
               else
                    uiLabelProductDescription.Text = string.Empty;
          }

          private void uiLabelProduct_Click(object sender, UIMouseEventArgs e)
          {
               // Opens the catalogue's product list. Any change to the current product comes back
               // through productDbMgr_CurrentChanged.
               Catalogue.Product.ProductList.Show(true);
          }

          /// <summary>
          /// Same steps as setCurrentProduct, applied to the customer manager and customer code
          /// box.
          /// </summary>
          private void setCurrentCustomer(IDbCommand command)
          {
               Catalogue.Customer.Customer customer = null;

               if (string.IsNullOrEmpty(uiTextBoxCustomer.Text))
               {
                    Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Current = null;
                    return;
               }
               if (pDbConnected)
               {
                    try
                    {
                         customer = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Repository.SelectByCode(uiTextBoxCustomer.Text, command);
                    }
                    catch (Exception ex)
                    {
                         pDbConnected = false;
                         LogFile.ShowError(ex);
                    }
               }
               if (customer == null)
               {
                    customer = new Catalogue.Customer.Customer();
                    customer.Code = uiTextBoxCustomer.Text;
                    Catalogue.Customer.CustomerDbManager.CustomerDbMgr.SetCurrent(customer, command);
               }
               else
                    Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Current = customer;
          }

          /// <summary>
          /// Same preview logic as the product box, applied to customers.
          /// </summary>
          private void uiTextBoxCustomer_LostFocus(object sender, EventArgs e)
          {
               if (!pDbConnected) return;

               Catalogue.Customer.Customer customer = null;
               try
               {
                    customer = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Repository.SelectByCode(uiTextBoxCustomer.Text);
               }
               catch (Exception ex)
               {
                    pDbConnected = false;
                    LogFile.ShowError(ex);
               }
               if (customer != null)
                    uiGridPanelCustomer.DataContext = customer;
               else
                    uiLabelCustomerDescription.Text = string.Empty;
          }

          private void uiLabelCustomer_Click(object sender, UIMouseEventArgs e)
          {
               Catalogue.Customer.CustomerList.Show(true);
          }

          /// <summary>
          /// Same steps as setCurrentProduct, applied to the plate manager and plate code box.
          /// </summary>
          private void setCurrentPlate(IDbCommand command)
          {
               Catalogue.Plate.Plate plate = null;

               if (string.IsNullOrEmpty(uiTextBoxPlate.Text))
               {
                    Catalogue.Plate.PlateDbManager.PlateDbMgr.Current = null;
                    return;
               }
               if (pDbConnected)
               {
                    try
                    {
                         plate = Catalogue.Plate.PlateDbManager.PlateDbMgr.Repository.SelectByCode(uiTextBoxPlate.Text, command);
                    }
                    catch (Exception ex)
                    {
                         pDbConnected = false;
                         LogFile.ShowError(ex);
                    }
               }
               if (plate == null)
               {
                    plate = new Catalogue.Plate.Plate();
                    plate.Code = uiTextBoxPlate.Text;
                    Catalogue.Plate.PlateDbManager.PlateDbMgr.SetCurrent(plate, command);
               }
               else
                    Catalogue.Plate.PlateDbManager.PlateDbMgr.Current = plate;
          }

          /// <summary>
          /// Same preview logic as the product box, applied to plates.
          /// </summary>
          private void uiTextBoxPlate_LostFocus(object sender, EventArgs e)
          {
               if (!pDbConnected) return;

               Catalogue.Plate.Plate plate = null;
               try
               {
                    plate = Catalogue.Plate.PlateDbManager.PlateDbMgr.Repository.SelectByCode(uiTextBoxPlate.Text);
               }
               catch (Exception ex)
               {
                    pDbConnected = false;
                    LogFile.ShowError(ex);
               }
               if (plate != null)
                    uiGridPanelPlate.DataContext = plate;
               else
                    uiLabelPlateDescription.Text = string.Empty;
          }

          private void uiLabelPlate_Click(object sender, UIMouseEventArgs e)
          {
               Catalogue.Plate.PlateList.Show(true);
          }

          private void uiButtonClearAll_Click(object sender, UIMouseEventArgs e)
          {
               // Only clears what is shown. Nothing reaches the managers unless the operator then
               // saves.
               clearAll();
          }

          private void uiButtonExit_Click(object sender, UIMouseEventArgs e)
          {
               // Cancelling writes nothing to the managers, but it still unsubscribes before
               // closing, which releases this form from the static managers' events.
               resetEvents();
               this.Close();
          }
     }
}
