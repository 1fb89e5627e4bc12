/*
 * Prints an XML layout, or runs a plug-in, through a third-party print object to a network printer
 * or a PDF file, with positions in millimetres. GeneratePrinting checks that the output type is
 * enabled and configures the printer, either silently or through the setup dialog. It then opens a
 * document and page and hands drawing to XmlBodyParser or to the plug-in. XmlBodyParser keeps
 * per-element state in fields: an element stores position, font and alignment, and the text node
 * that follows is drawn with that state. All drawing helpers share the vertical cursor y by ref,
 * and SetEnter advances it and starts new pages.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace SyneRia
{
	class NetPrintComponent
	{
		//gap
		private const int FIELD_GAP = 5;
		/// <summary>
		/// Vertical advance in millimetres after each text line (FIELD_GAP) and after each centred
		/// barcode (BARCODE_GAP).
		/// </summary>
		private const int BARCODE_GAP = 25;

		//varie
		private const string pLicenseKey = "YOUR-PRINTCE-LICENSE-KEY";
		private const string CrLf = "\r\n";
		private int mCurLang;
		//cursor
		private int y;
		/// <summary>
		/// Size of the last picture measured by GetPictureSize; clean resets both to 0.
		/// </summary>
		private double w_wd, w_ht;

		//dati in classe
		private string w_lText = "";
		/// <summary>
		/// These fields are set by one XML element and read when a later text node is drawn, so
		/// they carry state between iterations of the reader loop. clean empties them at the start
		/// of most elements.
		/// </summary>
		private string w_rValueName = "";
		private string w_align = "";
		private string w_getChar = "";
		private string w_barcode = "";
		private string w_getSeparator = "";
		public int w_marginLeft = 0;
		public int w_marginTop = 0;
		public int w_marginRight = 0;
		public int w_marginBottom = 0;
		private string w_IpAddress = "";
		private string w_FileName = "";
		private string w_driver = "";
		private string w_colors = "";
		private string w_colorType = "";
		public string w_orientation = "";

		/// <summary>
		/// Buffers the text commands of CMD elements until one of them flushes the line. The buffer
		/// is an instance field, so it keeps its contents from one GeneratePrinting call to the
		/// next.
		/// </summary>
		TextPreviewMng pTextMgrV2 = new TextPreviewMng();

		public NetPrintComponent(string Driver, string IpAddress, string Colors, string FileName)
		{
			w_driver = Driver;
			w_IpAddress = IpAddress;
			w_colors = Colors;
			w_FileName = FileName;
		}

		/// <summary>
		/// Returns GENERIC_ERROR on every failure and logs or shows a message first, and returns OK
		/// only after the whole body has been drawn. Failure exits before the try block call UnInit
		/// themselves. Inside the try block, the finally clause ends the document and uninitialises
		/// the print object on every exit, including the StartDoc or StartPage error returns and
		/// exceptions.
		/// </summary>
		public ManagedFramework.Device.Printer.PrinterCheckType GeneratePrinting(string instance, bool silent, String xmlBuffer, SyneRia.ExtensionPoint.IPrint printDriver)
		{
			// Driver code 9 is the PDF path, and get_Driver also returns 9 for unknown names. Each
			// output type has its own activation flag.
			if (get_Driver(w_driver) == 9) //PDF
			{
				if (EnvironmentInfo.PDFisActive == false)
				{
					Log.LogFile.ShowMessage(Resource.Resource.msg_PdfNotActive);
					return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
				}
			}
			else //NET
			{
				if (EnvironmentInfo.NETisActive == false)
				{
					Log.LogFile.ShowMessage(Resource.Resource.msg_NetNotActive);
					return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
				}
			}

			PrintCENET.PrintCE print1 = new PrintCENET.PrintCE();
			print1.Init(NetPrintComponent.pLicenseKey);
			print1.Language = mCurLang;
			// From here on, margins, positions and gaps are read as millimetres.
			print1.MeasureUnit = PrintCENET.MeasureUnit.kMillimeters;

			if (silent)
			{
				//Imposta le informazioni di stampa
				PrintCENET.PrintInfo info = new PrintCENET.PrintInfo();
				info.printer = get_Driver(w_driver);

				//Controlla se è di tipo PDF
				if (info.printer == 9)
				{
					// With no file name, the PDF goes to a fixed file name in the external folder,
					// so each such print replaces the previous one.
					if (String.IsNullOrEmpty(w_FileName)) //se nome file vuoto mettere un nome file di default
					{
						print1.PDFFile = Path.EnvironmentInfo.Instance.ExternFolder + "noname.pdf";
					}
					else
					{
						print1.PDFFile = w_FileName;
					}

					info.port = 9;
					info.color_mode = 2;
				}
				else
				{
					//e' di tipo network
					//se l'indirizzo salvato nei registry e' diverso aggiorno sennò no
					if (String.IsNullOrEmpty(w_IpAddress))
					{
						//errore indirizzo mancante
						print1.UnInit();
						Log.LogFile.StoreMessage(instance + " " + Resource.Resource.msg_InvalidIP, Log.DebugLVL.Warning);
						return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
					}

					// The network printer address is read from the print library's registry value.
					// It is written only when it differs from w_IpAddress, which avoids a registry
					// write on every print when the address has not changed.
					object obj = Registry.GetValue("HKEY_CURRENT_USER\\Software\\IneSoft\\PrintCE\\NetPrinters", "SelPath", null);

					if (obj == null || (string)obj != w_IpAddress)
					{
						Registry.SetValue("HKEY_CURRENT_USER\\Software\\IneSoft\\PrintCE\\NetPrinters", "SelPath", w_IpAddress);
					}

					info.port = 10;
					// When no explicit colour type is set, the Colors constructor argument is
					// mapped through GetColorTypeSetup ("val_Mono", "val_4Col", "val_3Col").
					// Otherwise GetColorType maps "Mono", "Cmyk" and "Cmy". Both use the codes 0,
					// 1 and 2, and an unknown name gives 0.
					info.color_mode = String.IsNullOrEmpty(w_colorType) ?
						GetColorTypeSetup(w_colors) : GetColorType(w_colorType);
				}

				initInfo(ref info);

				// The margins are applied both to the print object and, through initInfo, to the
				// PrintInfo passed to SilentPrintSetup.
				print1.LeftMargin = w_marginLeft;
				print1.RightMargin = w_marginRight;
				print1.TopMargin = w_marginTop;
				print1.BottomMargin = w_marginBottom;

				// SilentMode is turned on only after setup succeeds. In the non-silent branch, the
				// setup dialog returning false is treated as a failure.
				if (!print1.SilentPrintSetup(new IntPtr(0), info))
				{
					//errore nella stampa
					print1.UnInit();
					Log.LogFile.StoreMessage(instance + " - SilentPrintSetup Error", Log.DebugLVL.Warning);
					return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
				}

				print1.SilentMode = true;
			}
			else if (!print1.SetupDlg(new IntPtr(0)))
			{
				print1.UnInit();
				Log.LogFile.StoreMessage(instance + " - SetupDlg Error", Log.DebugLVL.Warning);
				return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
			}

			//Parsing XML / stampa
			try
			{
				XmlDocument mXmlDoc = new XmlDocument();
				// With a null resolver, the parser does not fetch external DTDs or entities.
				mXmlDoc.XmlResolver = null;
				// The buffer is wrapped in a root element so that a fragment with several
				// top-level elements loads as one document. For example, "<Linefeed
				// Value='2'/><Barcode Type='ean8'>...</Barcode>" becomes a valid document with two
				// children.
				mXmlDoc.LoadXml("<root>" + xmlBuffer + "</root>");
				XmlNodeReader mXmlNodeReader = new XmlNodeReader(mXmlDoc);

				if (print1.StartDoc() == 0)
				{
					Log.LogFile.StoreMessage(instance + " - StartDoc Error", Log.DebugLVL.Warning);
					return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
				}

				if (print1.StartPage() == 0)
				{
					Log.LogFile.StoreMessage(instance + " - StartPage Error", Log.DebugLVL.Warning);
					return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
				}

				//Imposta i margini
				SetMargins(ref print1);

				//Imposta stile default per funzione da qui  in avanti...
				SetDefaultStyle(ref print1);

				// The plug-in, when given, replaces the XML body entirely. The buffer is still
				// parsed, so a malformed buffer fails even when a plug-in is used.
				if (printDriver == null)
				{
					//fa il parsing del buffer XML e stampa
					XmlBodyParser(ref mXmlNodeReader, ref print1, ref y);
				}
				else
				{
					//Esegue il plugin custom che sopra
					printDriver.Execute(print1);
				}

				//Imposta stile default per funzione da qui  in avanti...
				SetDefaultStyle(ref print1);
			}
			catch (System.Exception ex)
			{
				Log.LogFile.ReportError(ex);
				return ManagedFramework.Device.Printer.PrinterCheckType.GENERIC_ERROR; //errore
			}
			finally
			{
				print1.EndDoc();
				print1.UnInit();
			}

			return ManagedFramework.Device.Printer.PrinterCheckType.OK; //ok
		}

		/// <summary>
		/// Inizializza le informazioni della stampante
		/// </summary>
		private void initInfo(ref PrintCENET.PrintInfo info)
		{
			// Paper size and width are set to 0, and the start and end pages to -1. Orientation
			// falls back to portrait for any value other than "Landscape".
			info.portrait = getOrientation(w_orientation);
			info.draft_mode = false;
			info.paper = 0;
			info.paper_width = 0;
			info.paper_height = 0;
			info.start_page = info.end_page = -1;
			
			//margini
			info.left_margin = w_marginLeft;
			info.right_margin = w_marginRight;
			info.top_margin = w_marginTop;
			info.bottom_margin = w_marginBottom;
		}

		/// <summary>
		/// Reads the XML node by node. Element nodes record the element name in w_name and either
		/// draw at once (Line, Linefeed, Logo, CMD) or store state in fields. Text nodes are drawn
		/// according to w_name. Elements not listed, such as Field, LeftField and RightField, fall
		/// to the default case and change nothing, so their text uses the state left by the most
		/// recent SingleField or DoubleField. A position of -1 means "use the cursor p_y".
		/// </summary>
		private void XmlBodyParser(ref XmlNodeReader p_reader, ref PrintCENET.PrintCE p_print1, ref int p_y)
		{
			string w_name = "";
			int w_posX = 0, w_posY = 0, w_posXRight = 0, w_posXLeft = 0, margin = 0, marginDx = 0, marginSx = 0;

			while (p_reader.Read())
			{
				XmlNodeType nType = p_reader.NodeType;
				switch (nType)
				{
					case XmlNodeType.Element:
						//guardo il nodo che ho letto e se sono da interpretare ne salvo il tipo per un successivo read del valore
						w_name = p_reader.Name;
						switch (p_reader.Name)
						{
							case "Logo":
                                {
                                    clean(ref p_print1);
                                    string path = String.Concat(Path.EnvironmentInfo.Instance.CustomLogoFolder, "\\",
                                        p_reader.GetAttribute("FileName"));

                                    // The picture size is measured before drawing so that the
                                    // scaled height can advance the cursor.
                                    p_print1.GetPictureSize(path, out w_wd, out w_ht);
                                    w_posX = get_Position(p_reader.GetAttribute("PositionX"));
                                    w_posY = get_Position(p_reader.GetAttribute("PositionY"));

                                    double w_ratioX = 1.00, w_ratioY = 1.00;
                                    // Ratios are percentages: RatioX "50" gives 0.5, and a missing
                                    // ratio gives 1.0.
                                    w_ratioX = get_Ratio(p_reader.GetAttribute("RatioX"));
                                    w_ratioY = get_Ratio(p_reader.GetAttribute("RatioY"));

                                    // With no PositionY, the logo is drawn at the current cursor,
                                    // and the cursor moves down by the scaled height. For example,
                                    // a height of 30 at RatioY "50" moves it 15 mm.
                                    if (w_posY == -1)
                                    {
                                        w_posY = p_y;
                                        SetEnter(Convert.ToInt32(w_ht * w_ratioY), ref p_y, p_print1.PageHeight, ref p_print1);
                                    }

                                    if (w_posX == -1)
                                    {
                                        w_posX = 0;
                                    }

                                    p_print1.DrawPicture(path, w_posX, w_posY, w_wd * w_ratioX, w_ht * w_ratioY, true);
								}
								break;
							case "SingleField":
								{
									clean(ref p_print1);
									set_FontColor(p_reader.GetAttribute("FontColor"), ref p_print1);
									set_Rotation(p_reader.GetAttribute("Rotation"), "T", ref p_print1);

									// When Justify is missing or contains "Left", the Margin
									// attribute shifts a missing PositionX (see
									// get_PositionField). A missing Margin converts to 0. Other
									// justifications take PositionX as given, or -1 when it is
									// missing.
									if (p_reader.GetAttribute("Justify") == null || p_reader.GetAttribute("Justify").Contains("Left"))
									{
										margin = Convert.ToInt32(p_reader.GetAttribute("Margin"));
										w_posX = get_PositionField(p_reader.GetAttribute("PositionX"), margin);
									}
									else
									{
										w_posX = get_Position(p_reader.GetAttribute("PositionX"));
									}

									w_posY = get_Position(p_reader.GetAttribute("PositionY"));

									// FontSize takes precedence over the named Font size, and
									// FontFormat takes precedence over TypeFont. FontName, when
									// present, overrides the family chosen by TypeFont.
									if (p_reader.GetAttribute("FontSize") != null)
									{
										//fontsize
										set_FontSize(p_reader.GetAttribute("FontSize"), ref p_print1);
									}
									else
									{
										set_Font(p_reader.GetAttribute("Font"), ref p_print1);
									}

									if (p_reader.GetAttribute("FontFormat") != null)
									{
										set_FontFormat(p_reader.GetAttribute("FontFormat"), ref p_print1);
									}
									else
									{
										set_TypeFont(p_reader.GetAttribute("TypeFont"), ref p_print1);
									}

									if (p_reader.GetAttribute("FontName") != null)
										//il campo fontName può non esistere
										set_FontName(p_reader.GetAttribute("FontName"), ref p_print1);

									set_AlignFont(p_reader.GetAttribute("Justify"), ref w_align);
									// The cursor advances here, before the Field text arrives, so
									// a Field without PositionY is drawn on the new line. For
									// example, with p_y at 0, the text is drawn at y 5.
									SetEnter(FIELD_GAP, ref p_y, p_print1.PageHeight, ref p_print1);
								}
								break;
							case "DoubleField":
								clean(ref p_print1);
								set_FontColor(p_reader.GetAttribute("FontColor"), ref p_print1);
								set_Rotation(p_reader.GetAttribute("Rotation"), "T", ref p_print1);

								margin = Convert.ToInt32(p_reader.GetAttribute("Margin"));
								marginDx = Convert.ToInt32(p_reader.GetAttribute("MarginDx"));
								// The right edge defaults to the page width, or to the page width
								// minus MarginDx. MarginSx is read only when Margin is 0 or
								// missing.
								w_posXRight = get_PositionXRight(p_reader.GetAttribute("PositionXRight"), p_print1.PageWidth, marginDx);

								if (margin != 0)
								{
									w_posXLeft = get_PositionXLeft(p_reader.GetAttribute("PositionXLeft"), margin);
								}
								else
								{
									marginSx = Convert.ToInt32(p_reader.GetAttribute("MarginSx"));
									w_posXLeft = get_PositionXLeft(p_reader.GetAttribute("PositionXLeft"), marginSx);
								}

								w_posY = get_Position(p_reader.GetAttribute("PositionY"));
								// The Char attribute is the separator pattern drawn between the
								// left and right texts when the RightField text arrives.
								w_getSeparator = p_reader.GetAttribute("Char");

								if (p_reader.GetAttribute("FontSize") != null)
								{
									//fontsize
									set_FontSize(p_reader.GetAttribute("FontSize"), ref p_print1);
								}
								else
								{
									set_Font(p_reader.GetAttribute("Font"), ref p_print1);
								}
								if (p_reader.GetAttribute("FontFormat") != null)
								{
									set_FontFormat(p_reader.GetAttribute("FontFormat"), ref p_print1);
								}
								else
								{
									set_TypeFont(p_reader.GetAttribute("TypeFont"), ref p_print1);
								}
								if (p_reader.GetAttribute("FontName") != null)
									//il campo fontName può non esistere
									set_FontName(p_reader.GetAttribute("FontName"), ref p_print1);

								// The cursor advances only when some position falls back to -1.
								// get_PositionXRight returns -1 only for a literal "-1", so this
								// depends mainly on PositionXLeft and PositionY.
								if (w_posXRight == -1 || w_posXLeft == -1 || w_posY == -1)
								{
									//eccezione
									SetEnter(FIELD_GAP, ref p_y, p_print1.PageHeight, ref p_print1);
								}
								break;
							case "Line":
								clean(ref p_print1);
								set_FontColor(p_reader.GetAttribute("FontColor"), ref p_print1);
								w_posX = get_Position(p_reader.GetAttribute("PositionX"));
								w_posY = get_Position(p_reader.GetAttribute("PositionY"));
								w_getChar = p_reader.GetAttribute("Char");

								if (p_reader.GetAttribute("FontSize") != null)
								{
									//fontsize
									set_FontSize(p_reader.GetAttribute("FontSize"), ref p_print1);
								}
								else
								{
									set_Font(p_reader.GetAttribute("Font"), ref p_print1);
								}
								if (p_reader.GetAttribute("FontFormat") != null)
								{
									set_FontFormat(p_reader.GetAttribute("FontFormat"), ref p_print1);
								}
								else
								{
									set_TypeFont(p_reader.GetAttribute("TypeFont"), ref p_print1);
								}

								// An empty Char leaves nothing to repeat. A missing Char is null,
								// which also passes this test, and set_Separator then returns an
								// empty string.
								if (w_getChar != "")
								{
									w_getChar = set_Separator(w_getChar, p_print1.PageWidth, ref p_print1);
								}

								//Stampa
								if (w_posX != -1 && w_posY != -1)
								{
									// With both positions given, the line fills from PositionX to
									// the right page edge without moving the cursor. Otherwise the
									// cursor advances first and the line spans the full width at x
									// 0.
									p_print1.DrawTextFlow(w_getChar, w_posX, w_posY, p_print1.PageWidth - w_posX, p_print1.GetTextHeight(w_getChar));
								}
								else
								{
									//eccezione
									SetEnter(FIELD_GAP, ref p_y, p_print1.PageHeight, ref p_print1);
									p_print1.DrawTextFlow(w_getChar, 0, p_y, p_print1.PageWidth, p_print1.GetTextHeight(w_getChar));
								}
								break;
							case "Barcode":
                                //estraggo il tipo di barcode
                                clean(ref p_print1);
                                w_barcode = p_reader.GetAttribute("Type");
                                // Rotation for barcodes goes to BarcodeAngle, not FontAngle. The
                                // barcode itself is drawn when its text node, holding the code, is
                                // read.
                                set_Rotation(p_reader.GetAttribute("Rotation"), "B", ref p_print1);
                                w_posX = get_Position(p_reader.GetAttribute("PositionX"));
                                w_posY = get_Position(p_reader.GetAttribute("PositionY"));

                                if (w_posX == -1 || w_posY == -1)
                                {
                                    //eccezione
                                    SetEnter(FIELD_GAP, ref p_y, p_print1.PageHeight, ref p_print1);
                                }
                                break;
							case "Linefeed":
								string val = p_reader.GetAttribute("Value");
								if (val != null)
								{
									// Each repetition draws a line break at the cursor and
									// advances it by FIELD_GAP, so Value "3" moves the cursor 15
									// mm. This may start new pages.
									for (int i = 0; i < Convert.ToInt32(p_reader.GetAttribute("Value")); i++)
									{
										p_print1.DrawText(CrLf, 0, p_y);
										SetEnter(FIELD_GAP, ref p_y, p_print1.PageHeight, ref p_print1);
									}
								}
								break;
							case "CMD":
								ParseCommandV2(ref p_reader, ref p_print1, ref p_y);
								break;
							default:
								break;
						}
						break;
					case XmlNodeType.Text:
						switch (w_name)
						{
							case "Field":
								if (p_reader.Value != null)
								{
									//ora se è "c" prendo il calcolo dello spazio da centrare
									//faccio una divisione per 2 poi stampo leftfield dalla sx+margin

									if (w_posY == -1)
									{
										w_posY = p_y;
									}

									// w_align comes from set_AlignFont on the SingleField element.
									// If clean ran without a SingleField setting it again, w_align
									// is empty and the text is not drawn.
									switch (w_align)
									{
										case "c":
											if (w_posX == -1)
												w_posX = Convert.ToInt32(((p_print1.PageWidth) / 2));
											p_print1.DrawAlignedText(p_reader.Value, w_posX, w_posY, PrintCENET.TextHorAlign.hCenter, PrintCENET.TextVertAlign.vTop);
											break;
										case "r":
											if (w_posX == -1)
												w_posX = Convert.ToInt32(p_print1.PageWidth);
											p_print1.DrawAlignedText(p_reader.Value, w_posX, w_posY, PrintCENET.TextHorAlign.hRight, PrintCENET.TextVertAlign.vTop);
											break;
										case "l":
											if (w_posX == -1)
												w_posX = 0;
											p_print1.DrawAlignedText(p_reader.Value, w_posX, w_posY, PrintCENET.TextHorAlign.hLeft, PrintCENET.TextVertAlign.vTop);
											break;
										default:
											break;
									}
								}
								break;
							case "LeftField":
								// The left text is only stored. Drawing waits for RightField, so
								// LeftField must come before RightField.
								w_lText = p_reader.Value;
								break;
							case "RightField":
								w_rValueName = p_reader.Value;

								if (p_reader.HasValue)
								{
									if (w_getSeparator != "")
									{
										// The separator is repeated until it is at least as wide
										// as the gap between the texts. For example, with the
										// right edge at 190, a right text 20 wide and a left text
										// 30 wide, it grows until its width reaches 140.
										w_getSeparator = set_Separator(w_getSeparator, w_posXRight - p_print1.GetTextWidth(w_rValueName) - p_print1.GetTextWidth(w_lText), ref p_print1);
									}

									int getHeight = p_y;
									//se mi è stata passata la y allora uso la y del tag
									if (w_posY > 0)
									{
										getHeight = w_posY;
									}

									p_print1.DrawAlignedText(w_lText, w_posXLeft, getHeight, PrintCENET.TextHorAlign.hLeft, PrintCENET.TextVertAlign.vTop);
									p_print1.DrawAlignedText(w_rValueName, w_posXRight, getHeight, PrintCENET.TextHorAlign.hRight, PrintCENET.TextVertAlign.vTop);
									// The separator box starts right after the left text and ends
									// where the right-aligned text begins. Flowing the text into
									// this box clips the repeated pattern to the gap.
									p_print1.DrawTextFlow(w_getSeparator, w_posXLeft + p_print1.GetTextWidth(w_lText), getHeight, w_posXRight - p_print1.GetTextWidth(w_rValueName) - p_print1.GetTextWidth(w_lText) - w_posXLeft, p_print1.GetTextHeight(w_getSeparator));
								}
								break;
							case "Barcode":
                                DrawBarcode(p_reader.Value, ref p_print1, ref p_y, w_posX, w_posY);
								break;
							default:
								break;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Disegna il tag <BARCODE>
		/// </summary>
		private void DrawBarcode(string Value, ref PrintCENET.PrintCE p_print1, ref int p_y, int w_posX, int w_posY)
		{
			// With both positions given, the barcode is drawn there and the cursor does not move.
			// "indicod_ean13" draws as EAN-13, and an unknown type draws as EAN-8.
			if (w_posX != -1 && w_posY != -1)
			{
				switch (w_barcode)
				{
					case "ean8":
						p_print1.DrawEAN8(Value, "", w_posX, w_posY, true, 1);
						break;
					case "ean13":
						p_print1.DrawEAN13(Value, "", w_posX, w_posY, true, 1);
						break;
					case "indicod_ean13":
						p_print1.DrawEAN13(Value, "", w_posX, w_posY, true, 1);
						break;
					case "ean128":
						p_print1.DrawUCC128(Value, w_posX, w_posY, true, 1);
						break;
					case "code128":
						p_print1.DrawCode128(Value, w_posX, w_posY, true, 1);
						break;
					case "code39":
						p_print1.DrawCode39(Value, w_posX, w_posY, false, true, 1);
						break;
					case "itf2of5":
						p_print1.Draw2OF5(Value, w_posX, w_posY, false, true, 1);
						break;
					default:
						p_print1.DrawEAN8(Value, "", w_posX, w_posY, true, 1);
						break;
				}
			}
			else
			{
				// Otherwise the barcode is centred horizontally at the cursor. For example, with a
				// page width of 190 and a barcode width of 40, x is (190 - 40) / 2 = 75. The
				// cursor then advances by BARCODE_GAP.
				switch (w_barcode)
				{
					case "ean8":
						p_print1.DrawEAN8(Value, "",
							(p_print1.PageWidth - GetBarcodeWidth("EAN8", ref p_print1, Value)) / 2, p_y, true, 1);
						break;
					case "ean13":
						p_print1.DrawEAN13(Value, "",
							(p_print1.PageWidth - GetBarcodeWidth("EAN13", ref p_print1, Value)) / 2, p_y, true, 1);
						break;
					case "indicod_ean13":
						p_print1.DrawEAN13(Value, "",
							(p_print1.PageWidth - GetBarcodeWidth("EAN13", ref p_print1, Value)) / 2, p_y, true, 1);
						break;
					case "ean128":
						p_print1.DrawUCC128(Value,
							(p_print1.PageWidth - GetBarcodeWidth("EAN128", ref p_print1, Value)) / 2, p_y, true, 1);
						break;
					case "code128":
						p_print1.DrawCode128(Value,
							(p_print1.PageWidth - GetBarcodeWidth("CODE128", ref p_print1, Value)) / 2, p_y, true, 1);
						break;
					case "code39":
						p_print1.DrawCode39(Value,
							(p_print1.PageWidth - GetBarcodeWidth("CODE39", ref p_print1, Value)) / 2, p_y, false, true, 1);
						break;
					case "itf2of5":
						p_print1.Draw2OF5(Value,
							(p_print1.PageWidth - GetBarcodeWidth("ITF2OF5", ref p_print1, Value)) / 2, p_y, false, true, 1);
						break;
					default:
						p_print1.DrawEAN8(Value, "",
							(p_print1.PageWidth - GetBarcodeWidth("EAN8", ref p_print1, Value)) / 2, p_y, true, 1);
						break;
				}

				SetEnter(BARCODE_GAP, ref p_y, p_print1.PageHeight, ref p_print1);
			}
		}

		/// <summary>
		/// Parse del tag <CMD>
		/// </summary>
		private void ParseCommandV2(ref XmlNodeReader p_reader, ref PrintCENET.PrintCE p_print, ref int p_y)
		{
			// Command strings are positional. The character at index 1 selects the command, and
			// index 0 is never read. Values shorter than two characters are ignored.
			string w_Value;
			w_Value = p_reader.GetAttribute("Value");

			if (String.IsNullOrEmpty(w_Value))
				return;
			if (w_Value.Length < 2)
				return;

			//posso avere vari parametri
			//Testi viene fatto delegato a tutta l'altra funzione
			switch (w_Value[1])
			{
				// T buffers or prints text, B draws a centred barcode, N draws a
				// repeated-character line, L draws a logo and F feeds lines. C, D, E, M and any
				// other letter do nothing.
				case 'T': GetTextV2(w_Value, ref p_print, ref p_y); break;
				case 'B': GetBarcodeV2(w_Value, ref p_print, ref p_y); break;
				case 'N': GetLineV2(w_Value, ref p_print, ref p_y); break;
				case 'L':
					{
						clean(ref p_print);

						// The logo file name is everything after index 1, taken from the
						// black-and-white logo folder. The picture is drawn at its natural size at
						// the left edge, and the cursor moves down by its height.
						String w_path = Path.EnvironmentInfo.Instance.CustomBWLogosFolder + "\\" + w_Value.Substring(2);

						p_print.GetPictureSize(w_path, out w_wd, out w_ht);

						int w_logoY = p_y;
						SetEnter(Convert.ToInt32(w_ht), ref p_y, p_print.PageHeight, ref p_print);

						p_print.DrawPicture(w_path, 0, w_logoY, w_wd, w_ht, true);
						SetDefaultStyle(ref p_print);
						break;
					}
				case 'F':
					string str2;
					int ii1, ii2;
					
					// The count after index 1 must be an integer, or Convert throws and the whole
					// print fails. For example, "xF3" feeds three lines of FIELD_GAP each.
					str2 = w_Value.Substring(2);
					ii1 = Convert.ToInt32(str2);

					for (ii2 = 0; ii2 < ii1; ii2++)
					{
						p_print.DrawText(CrLf, 0, p_y);
						SetEnter(FIELD_GAP, ref p_y, p_print.PageHeight, ref p_print);
					}
					SetDefaultStyle(ref p_print);
					break;
				case 'C':
					break;
				case 'D':
					break;
				case 'E':
					break;
				case 'M':
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Text V2
		/// </summary>
		private void GetTextV2(String value, ref PrintCENET.PrintCE p_print, ref int p_y)
		{
			//Nuovo metodo di gestione...va fatto il reset prima di iniziare...
			//però si deve comunque controllare se sono già in pre-print...
			if (value.Length < 14)
				return;

			// The character at index 13 controls buffering. '1' and '2' first clear any text
			// already buffered, and '1' and '3' flush the buffer as one line after adding. So '1'
			// prints a single standalone line, '2' starts a new line, '3' appends and prints, and
			// any other value only appends.
			if (value[13] == '1' || value[13] == '2')
			{
				//Se count > 0 vuol dire che c'è qualcosa in preview e se ne sbatte di reset
				if (pTextMgrV2.Count > 0)
				{
					pTextMgrV2.Reset();
					SetDefaultStyle(ref p_print);
				}
			}
			
			pTextMgrV2.AddItem(value, ref p_print);

			if (value[13] == '1' || value[13] == '3')
			{
				// The buffered line is drawn at the left edge of the cursor line. Resetting
				// afterwards stops the text being drawn again with the next command.
				p_print.DrawText(pTextMgrV2.TextPreview, 0, p_y);
				SetEnter(FIELD_GAP, ref p_y, p_print.PageHeight, ref p_print);
				pTextMgrV2.Reset();
				SetDefaultStyle(ref p_print);
			}
		}

		/// <summary>
		/// Mette le linee v2
		/// </summary>
		private void GetLineV2(String value, ref PrintCENET.PrintCE p_print, ref int p_y)
		{
			if (value.Length < 7)
				return;

			//Valore della linea
			String s1, lineVal;

			// Index 2 selects the font family, index 3 the font type, and the line pattern starts
			// at index 6. An empty pattern is ignored, which also stops the repeat loop from
			// dividing by zero.
			s1 = value.Substring(6);

			if (String.IsNullOrEmpty(s1))
				return;

			//Font pitch e figure definition
			TextPreviewMng.SetFontFamily(value[2], ref p_print);
			TextPreviewMng.SetFontType(value[3], ref p_print);
			// The width in characters depends on the font just set, so both setters must run
			// before this call.
			int maxChars = TextPreviewMng.GetWidthInChars(ref p_print);

			//Metto i caratteri per la linea...
			int cnt = 0;
			lineVal = String.Empty;
			// The pattern is appended whole until the character count exceeds maxChars. Then the
			// first maxChars % length characters of the pattern are appended.
			while (cnt <= maxChars)
			{
				lineVal += s1;
				cnt = cnt + s1.Length;
			}
			int rest = maxChars % s1.Length;
			if (rest != 0)
				lineVal += s1.Substring(0, rest); //meglio di così non si può fare

			p_print.DrawText(lineVal, 0, p_y);
			SetEnter(FIELD_GAP, ref p_y, p_print.PageHeight, ref p_print);
			SetDefaultStyle(ref p_print);
		}

		/// <summary>
		/// Disegna il barcode v2
		/// </summary>
		private void GetBarcodeV2(String value, ref PrintCENET.PrintCE p_print, ref int p_y)
		{
			if (value.Length < 4)
				return;

			// Index 2 is a digit from '1' to '7' that selects the symbology, and the code data
			// starts at index 3. '2' and '3' both draw EAN-13, and other digits fall back to
			// EAN-8.
			String val = value.Substring(3);

			switch (value[2])
			{
				case '1':
					p_print.DrawEAN8(val, "",
						(p_print.PageWidth - GetBarcodeWidth("EAN8", ref p_print, val)) / 2, p_y, true, 1);
					break;
				case '2':
					p_print.DrawEAN13(val, "",
						(p_print.PageWidth - GetBarcodeWidth("EAN13", ref p_print, val)) / 2, p_y, true, 1);
					break;
				case '3':
					p_print.DrawEAN13(val, "",
						(p_print.PageWidth - GetBarcodeWidth("EAN13", ref p_print, val)) / 2, p_y, true, 1);
					break;
				case '4':
					p_print.DrawUCC128(val,
						(p_print.PageWidth - GetBarcodeWidth("EAN128", ref p_print, val)) / 2, p_y, true, 1);
					break;
				case '5':
					p_print.DrawCode128(val,
						(p_print.PageWidth - GetBarcodeWidth("CODE128", ref p_print, val)) / 2, p_y, true, 1);
					break;
				case '6':
					p_print.DrawCode39(val,
						(p_print.PageWidth - GetBarcodeWidth("CODE39", ref p_print, val)) / 2, p_y, false, true, 1);
					break;
				case '7':
					p_print.Draw2OF5(val,
						(p_print.PageWidth - GetBarcodeWidth("ITF2OF5", ref p_print, val)) / 2, p_y, false, true, 1);
					break;
				default:
					p_print.DrawEAN8(val, "",
						(p_print.PageWidth - GetBarcodeWidth("EAN8", ref p_print, val)) / 2, p_y, true, 1);
					break;
			}

			SetEnter(BARCODE_GAP, ref p_y, p_print.PageHeight, ref p_print);
			SetDefaultStyle(ref p_print);
		}

		/// <summary>
		/// Esegue il set dell'enter
		/// </summary>
		private void SetEnter(int p_height, ref int p_y, double p_pageHeight, ref PrintCENET.PrintCE p_print)
		{
			// Advances the shared cursor. When it passes the page height, a new page is started
			// and the cursor returns to 0. For example, with a page height of 280, y 278 plus 5
			// gives 283, so a new page starts with y 0. Whatever the caller draws next goes at the
			// y it captured before this call.
			p_y = p_y + p_height;

			if (Convert.ToInt32(p_pageHeight) < p_y)
			{
				p_print.StartPage();
				p_y = 0;
			}
		}

		private string set_Separator(string p_sepa, double p_leng, ref PrintCENET.PrintCE p_print)
		{
			if (String.IsNullOrEmpty(p_sepa))
				return String.Empty;

			do
			{
				// The pattern doubles at least once, even when it is already wide enough. For
				// example, "-" becomes "--", then "----", until its width is at least p_leng.
				p_sepa = p_sepa + p_sepa;
			} while (p_print.GetTextWidth(p_sepa) < p_leng);

			return p_sepa;
		}

		/// <summary>
		/// Callers use the value returned by the symbology's draw call, made with x -1 and y 2, as
		/// the barcode width for centring. "INDICOD_EAN13" is never passed by the callers in this
		/// class.
		/// </summary>
		private double GetBarcodeWidth(string p_barcodeType, ref PrintCENET.PrintCE p_print, string p_code)
		{
			switch (p_barcodeType)
			{
				case "EAN8": return p_print.DrawEAN8(p_code, "", -1, 2, true, 1);
				case "EAN13": return p_print.DrawEAN13(p_code, "", -1, 2, true, 1);
				case "INDICOD_EAN13": return p_print.DrawEAN13(p_code, "", -1, 2, true, 1);
				case "EAN128": return p_print.DrawUCC128(p_code, -1, 2, true, 1);
				case "CODE128": return p_print.DrawCode128(p_code, -1, 2, true, 1);
				case "CODE39": return p_print.DrawCode39(p_code, -1, 2, false, true, 1);
				case "ITF2OF5": return p_print.Draw2OF5(p_code, -1, 2, false, true, 1);
				default: return p_print.DrawEAN8(p_code, "", -1, 2, true, 1);
			}
		}

		/// <summary>
		/// Controlla il tipo di stampante
		/// </summary>
		private int get_Driver(string p_driver)
		{
			// Matching is case-insensitive on the driver name. An unlisted name, like "PDF",
			// returns 9, so an unknown driver goes down the PDF path. A null name throws.
			switch (p_driver.ToUpper())
			{
				case "VAL_HPPCL5":
					return 19;
				case "VAL_HPPCL3":
					return 0;
				case "VAL_AMT":
					return 7;
				case "VAL_CAN1":
					return 5;
				case "VAL_CAN2":
					return 6;
				case "VAL_CAN3":
					return 11;
				case "VAL_CAN4":
					return 14;
				case "VAL_EPS1":
					return 1;
				case "VAL_EPS2":
					return 8;
				case "VAL_EPS3":
					return 2;
				case "VAL_M1P":
					return 12;
				case "VAL_MP":
					return 16;
				case "VAL_MTE":
					return 10;
				case "VAL_ON3":
					return 18;
				case "VAL_ON4":
					return 17;
				case "VAL_PJ1":
					return 4;
				case "VAL_PJ2":
					return 3;
				case "VAL_SPT":
					return 13;
				case "VAL_ZEB":
					return 15;
				case "PDF":
					return 9;
				default:
					return 9;
			}
		}

		/// <summary>
		/// Imposta l'orientamento del foglio stampa
		/// </summary>
		private bool getOrientation(string p_orientation)
		{
			switch (p_orientation)
			{
				case "Portrait":
					return true;
				case "Landscape":
					return false;
			}
			return true;
		}

		/// <summary>
		/// Imposta il tipo di stampa
		/// </summary>
		private int GetColorType(string p_colorType)
		{
			switch (p_colorType)
			{
				case "Mono":
					return 0;
				case "Cmyk":
					return 1;
				case "Cmy":
					return 2;
			}
			return 0;
		}

		/// <summary>
		/// Imposta il tipo di stampa nel caso del setup
		/// </summary>
		private int GetColorTypeSetup(string p_colorType)
		{
			switch (p_colorType)
			{
				case "val_Mono":
					return 0;
				case "val_4Col":
					return 1;
				case "val_3Col":
					return 2;
			}
			return 0;
		}

        /// <summary>
        /// Effettua la pulitura della classe
        /// </summary>
        private void clean(ref PrintCENET.PrintCE p_print)
        {
            // Clears the state kept between elements and reapplies the default style and the
            // configured margins. Each element that calls it therefore starts from the same
            // baseline, regardless of the previous one.
            w_lText = "";
            w_rValueName = "";
            w_align = "";
            w_getChar = "";
            w_barcode = "" ;

            w_wd = 0;
            w_ht = 0;
            
            w_getSeparator = "";

            SetDefaultStyle(ref p_print);
            SetMargins(ref p_print);
        }

		/// <summary>
		/// Imposta i margini di default
		/// </summary>
		private void SetDefaultMargins(ref PrintCENET.PrintCE p_print)
		{
			p_print.LeftMargin = p_print.RightMargin = p_print.TopMargin = p_print.BottomMargin = 1;
		}
		
		private void SetMargins(ref PrintCENET.PrintCE p_print)
		{
			p_print.LeftMargin = w_marginLeft;
			p_print.RightMargin = w_marginRight;
			p_print.TopMargin = w_marginTop;
			p_print.BottomMargin = w_marginBottom;
		}

		/// <summary>
		/// Imposta lo stile di default
		/// </summary>
		private void SetDefaultStyle(ref PrintCENET.PrintCE p_print)
		{
			// Applied before and after the body, and after most CMD commands, so that each one
			// starts from a Courier New 10 black, unrotated style.
			p_print.FontName = "Courier New";
			p_print.FontSize = 10;
			p_print.FontBold = false;
			p_print.FontItalic = false;
			p_print.FontUnderline = false;
			p_print.TextColor = Color.Black;
			p_print.FontAngle = 0;
			p_print.BarcodeAngle = 0;
		}

		private void set_Font(string p_type, ref PrintCENET.PrintCE p_print)
		{
			// Unknown or missing values leave the current font size unchanged.
			if (p_type == "FontA")
			{
				p_print.FontSize = 10;
			}
			else if (p_type == "FontB")
			{
				p_print.FontSize = 8;
			}
			else if (p_type == "FontC")
			{
				p_print.FontSize = 12;
			}
		}

		private void set_TypeFont(string p_type, ref PrintCENET.PrintCE p_print)
		{
			// Each of the six names in the first test maps to plain Arial. "Compress" selects
			// Arial Narrow and "DoubleBeat" bold Arial. Any other value, including null, leaves
			// the font unchanged.
			if (p_type == "Normal" || p_type == "Corsivo" || p_type == "Sottorowato" || p_type == "DoubleBeat_Corsivo"
				|| p_type == "DoubleBeat_Sottorowato" || p_type == "Corsivo_Sottorowato")
			{
				p_print.FontName = "Arial";
				p_print.FontBold = false;
				p_print.FontItalic = false;
				p_print.FontUnderline = false;
			}
			else if (p_type == "Compress")
			{
				p_print.FontName = "Arial Narrow";
				p_print.FontBold = false;
				p_print.FontItalic = false;
				p_print.FontUnderline = false;
			}
			else if (p_type == "DoubleBeat")
			{
				p_print.FontName = "Arial";
				p_print.FontBold = true;
				p_print.FontItalic = false;
				p_print.FontUnderline = false;
			}
		}

		private void set_AlignFont(string p_val, ref string p_align)
		{
			// A missing or unknown Justify falls to the default and gives left alignment.
			switch (p_val)
			{
				case "Center_Printer":
					{
						p_align = "c";
						break;
					}
				case "Center":
					{
						p_align = "c";
						break;
					}
				case "Right_Printer":
					{
						p_align = "r";
						break;
					}
				case "Right":
					{
						p_align = "r";
						break;
					}
				case "Left_Printer":
					{
						p_align = "l";
						break;
					}
				case "Left":
					{
						p_align = "l";
						break;
					}
				default:
					{
						p_align = "l";
						break;
					}
			}
		}

		private void set_FontName(string p_fontName, ref PrintCENET.PrintCE p_print)
		{
			p_print.FontName = p_fontName;
		}

		private void set_FontColor(string p_fontColor, ref PrintCENET.PrintCE p_print)
		{
			// Missing or unknown colour names reset the text to black.
			switch (p_fontColor)
			{
				case "Black":
					{
						p_print.TextColor = Color.Black;
						break;
					}
				case "Red":
					{
						p_print.TextColor = Color.Red;
						break;
					}
				case "Green":
					{
						p_print.TextColor = Color.Green;
						break;
					}
				case "Blue":
					{
						p_print.TextColor = Color.Blue;
						break;
					}
				case "Yellow":
					{
						p_print.TextColor = Color.Yellow;
						break;
					}
				default:
					{
						p_print.TextColor = Color.Black;
						break;
					}
			}
		}

		private void set_FontSize(string p_fontSize, ref PrintCENET.PrintCE p_print)
		{
			// An empty string gives size 10. A non-numeric size throws, which fails the whole
			// print.
			p_print.FontSize = p_fontSize != string.Empty ? Convert.ToInt32(p_fontSize) : 10;
		}

		private void set_FontFormat(string p_fontFormat, ref PrintCENET.PrintCE p_print)
		{
			// Each format sets all three flags, so the styles do not combine. A missing or unknown
			// format clears them all.
			switch (p_fontFormat)
			{
				case "Normal":
					{
						p_print.FontBold = false;
						p_print.FontItalic = false;
						p_print.FontUnderline = false;
						break;
					}
				case "Italic":
					{
						p_print.FontBold = false;
						p_print.FontItalic = true;
						p_print.FontUnderline = false;
						break;
					}
				case "Underline":
					{
						p_print.FontBold = false;
						p_print.FontItalic = false;
						p_print.FontUnderline = true;
						break;
					}
				case "Bold":
					{
						p_print.FontBold = true;
						p_print.FontItalic = false;
						p_print.FontUnderline = false;
						break;
					}
				default:
					{
						p_print.FontBold = false;
						p_print.FontItalic = false;
						p_print.FontUnderline = false;
						break;
					}
			}
		}

		private int get_Position(string p_position)
		{
			// -1 is the "not given" marker that the parser reads as "use the cursor".
			return ((p_position == null) || p_position == string.Empty) ? -1 : Convert.ToInt32(p_position);
		}

		private int get_PositionField(string p_position, int margin)
		{
			// A missing position gives margin - 1. For example, Margin 10 gives 9, and Margin 0
			// gives -1, which Field text then treats as not given.
			return ((p_position == null) || p_position == string.Empty) ? -1 + margin :
				Convert.ToInt32(p_position);
		}

		private int get_PositionXLeft(string p_position, int margin)
		{
			return ((p_position == null) || p_position == string.Empty) ? margin :
				Convert.ToInt32(p_position);
		}

		private int get_PositionXRight(string p_position, double pageWidth, int marginDx)
		{
			// A missing right position gives the page width less MarginDx, for example 210 - 10 =
			// 200. Without MarginDx it gives the full page width.
			if (((marginDx != 0) && (p_position == null)) || ((marginDx != 0) && (p_position == string.Empty)))
			{
				return Convert.ToInt32(pageWidth) - marginDx;
			}
			return ((p_position == null) || p_position == string.Empty) ? Convert.ToInt32(pageWidth) :
				Convert.ToInt32(p_position);
		}


		private double get_Ratio(string p_ratio)
		{
			// The value is a percentage, so "150" gives 1.5.
			return ((p_ratio == null) || (p_ratio == string.Empty)) ? 1.0 : Convert.ToDouble(p_ratio) / 100.0;
		}

		private void set_Rotation(string p_rotation, string p_type, ref PrintCENET.PrintCE p_print)
		{
			// A missing attribute (null) is not empty, and Convert.ToInt32(null) gives 0, so the
			// angle for the given type is set to 0. An empty string resets both the text and
			// barcode angles.
			if (p_rotation != string.Empty)
			{
				switch (p_type)
				{
					case "T":
						{
							p_print.FontAngle = Convert.ToInt32(p_rotation);
							break;
						}
					case "B":
						{
							p_print.BarcodeAngle = Convert.ToInt32(p_rotation);
							break;
						}
                    default:
                        {
                            p_print.FontAngle = Convert.ToInt32(p_rotation);
                            break;
                        }
				}
			}
			else
			{
				p_print.FontAngle = 0;
				p_print.BarcodeAngle = 0;
			}
		}
	}
}
