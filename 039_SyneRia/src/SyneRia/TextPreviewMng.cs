using System;
using PrintCENET;

namespace SyneRia
{
    /// <summary>
    /// Gestor de una columna de texto.
    /// </summary>
    internal class TextPreviewMng
    {
        /// <summary>
        /// One character per print column; it is only allocated by the first item after a reset and
        /// keeps the blank character set then.
        /// </summary>
        private char[] pTextPreview;
        /// <summary>
        /// Parallel to the preview: each cell holds the index of the item that wrote it, or -1 if
        /// empty.
        /// </summary>
        private int[] pTextMap;
        /// <summary>
        /// Next free column for left-aligned items, moving right as items are added.
        /// </summary>
        private int pLPosit;
        /// <summary>
        /// Right boundary for right-aligned items, moving left as items are added.
        /// </summary>
        private int pRPosit;
        private int pLength;
        private int pActualLength;

        /// <summary>
        /// 0 representa el comienzo del texto.
        /// </summary>
        private int pIDItem = -1;


        /// <summary>
        /// Representaci?n gr?fica del texto y la posici?n que ocupar? en la pagina final.
        /// </summary>
        public string TextPreview
        {
            get
            {
                return new string(this.pTextPreview);
            }
        }

        /// <summary>
        /// Tama?o de la vista previa
        /// </summary>
        public int ActualLength
        {
            get
            {
                return this.pActualLength;
            }
        }

        /// <summary>
        /// Numero de procesos reservados
        /// </summary>
        public int Count
        {
            get
            {
                return this.pIDItem + 1;
            }
        }

        /// <summary>
        /// Inicia las variables auxiliares utilizadas.
        /// </summary>
        /// <param name="Value">Valor de inicializacion</param>
        private void initVars(string Value, ref PrintCE p_print)
        {
            // Font, width and blank fill come only from the first item after a reset; later items
            // reuse that buffer and width.
            this.pIDItem++;
            if (this.pIDItem == 0)
            {
                // Character 12 of the item string is used as the fill for every empty column.
                char cBlank = Value[12];

                // Size and style must be set before measuring, since the width depends on the
                // current font.
                SetFontFamily(Value[7], ref p_print);
                SetFontType(Value[8], ref p_print);
                this.pActualLength = GetWidthInChars(ref p_print);

                this.pTextPreview = new char[this.pActualLength];
                this.pTextMap = new int[this.pActualLength];
                for (int i = 0; i < this.pActualLength; i++)
                {
                    this.pTextPreview[i] = cBlank;
                    this.pTextMap[i] = -1;
                }
                this.pLength = this.pActualLength;
                this.pLPosit = 0;
                this.pRPosit = this.pActualLength;
            }
        }
        /// <summary>
        /// Calcula el n?mero m?ximo de caracteres que se pueden imprimir en una l?nea.
        /// </summary>
        public static int GetWidthInChars(ref PrintCE p_print)
        {
            // Assumes equal-width characters; a page width of 384 with "a" measuring 12 gives 32
            // columns.
            double charWidth = p_print.GetTextWidth("a");
            // The cast truncates, so a partial character at the right edge is dropped.
            return (int)(p_print.PageWidth / charWidth);
        }

        /// <summary>
        /// Asigna el tipo de fuente al motor de impresi?n.
        /// </summary>
        /// <param name="Value">Codificaci?n del tipo de fuente.</param>
        /// <param name="p_print">Referencia al motor de gr?ficas.</param>
        public static void SetFontType(char Value, ref PrintCE p_print)
        {
            switch (Value)
            {
                case '3':
                    p_print.FontBold = true;
                    p_print.FontItalic = false;
                    p_print.FontUnderline = false;
                    break;
                case '5':
                    p_print.FontBold = true;
                    p_print.FontItalic = false;
                    p_print.FontUnderline = true;
                    break;
                case '4':
                    p_print.FontBold = false;
                    p_print.FontItalic = true;
                    p_print.FontUnderline = false;
                    break;
                case '8':
                    p_print.FontBold = false;
                    p_print.FontItalic = true;
                    p_print.FontUnderline = true;
                    break;
                case '6':
                    p_print.FontBold = true;
                    p_print.FontItalic = true;
                    p_print.FontUnderline = false;
                    break;
                default:
                    p_print.FontBold = false;
                    p_print.FontItalic = false;
                    p_print.FontUnderline = false;
                    break;

            }
        }

        /// <summary>
        /// Muestra el estilo de fuente adecuado
        /// </summary>
        /// <param name="Value">Tama?o de la fuente</param>
        /// <param name="p_print">Referencia al motor de gr?ficas.</param>
        public static void SetFontFamily(char Value, ref PrintCE p_print)
        {
            switch (Value)
            {                
                case 'S':
                    p_print.FontSize = 8;
                    break;
                case 'N':
                    p_print.FontSize = 12;
                    break;
                case 'L':
                    p_print.FontSize = 18;
                    break;
                // Unknown codes leave the font size as it was on the print engine.
                default:
                    break;
            }
        }

        /// <summary>
        /// A?ade un texto a una l?nea
        /// </summary>
        /// <param name="Value">El texto a cadir con su posici?n y alineaci?n</param>
        public void AddItem(string Value, ref PrintCE p_print)
        {
            // Item layout: index 2 is the alignment, 3 to 6 the numeric offset, 7 the size code, 8
            // the style code, 12 the fill character, and the text starts at index 14.
            this.initVars(Value, ref p_print);
            string sToPrint = Value.Substring(14);
            int sLength = sToPrint.Length;
            int sPosit = System.Convert.ToInt32(Value.Substring(3, 4));
            int sLPosit;
            int sBlank;
            if (Value[2] == 'R')
            {
                // Justificaci?n a la derecha
                sBlank = 0;
                // Right-aligned text ends the offset before the current right boundary; with
                // boundary 32, offset 2 and text length 5, it starts at column 25.
                sLPosit = this.pRPosit - sLength - sPosit;
                if (sLPosit < 0)
                {
                    // When the text does not fit, its leading characters are skipped so the tail
                    // stays visible.
                    sBlank = -sLPosit;
                    sLPosit = 0;
                }
                // The next right-aligned item is placed to the left of this one.
                this.pRPosit = sLPosit;
                for (int i = 0; i < sLength; i++)
                {
                    if (sBlank > 0)
                    {
                        sBlank--;
                    }
                    else
                    {
                        this.pTextPreview[sLPosit] = sToPrint[i];
                        this.pTextMap[sLPosit] = this.pIDItem;
                        sLPosit++;
                    }
                }
            }
            else if (Value[2] == 'C')
            {
                // Justificaci?n al centro
                if (sLength > this.pLength)
                {
                    // Wider text is cut evenly on both sides; text of 10 on a width of 6 shows
                    // characters 2 to 7.
                    sBlank = (sLength - this.pLength) / 2;
                    for (int i = 0; i < this.pLength; i++)
                    {
                        this.pTextPreview[i] = sToPrint[sBlank];
                        this.pTextMap[i] = this.pIDItem;
                        sBlank++;
                    }
                }
                else if (sLength == this.pLength)
                {
                    for (int i = 0; i < this.pLength; i++)
                    {
                        this.pTextPreview[i] = sToPrint[i];
                        this.pTextMap[i] = this.pIDItem;
                    }
                }
                else
                {
                    // Centered text ignores the offset and the left and right boundaries, so it
                    // may overwrite earlier items.
                    sBlank = (this.pLength - sLength) / 2;
                    for (int i = 0; i < sLength; i++)
                    {
                        this.pTextPreview[sBlank] = sToPrint[i];
                        this.pTextMap[sBlank] = this.pIDItem;
                        sBlank++;
                    }
                }
            }
            else
            {
                //Justificaci?n a la izquierda
                sBlank = this.pLPosit + sPosit;
                // Left-aligned text starts the offset after the previous left item; if that is
                // past the line, nothing is written and the line stays full.
                if (sBlank >= this.pLength)
                {
                    //No hay hueco para imprimir nada
                    this.pLPosit = this.pLength;
                }
                else
                {
                    for (int i = 0; i < sLength; i++)
                    {
                        // Text that runs past the line end is truncated.
                        if (sBlank == this.pLength)
                            break;
                        this.pTextPreview[sBlank] = sToPrint[i];
                        this.pTextMap[sBlank] = this.pIDItem;
                        sBlank++;
                    }
                    this.pLPosit = sBlank;
                }
            }
        }

        /// <summary>
        /// Obtiene el n?mero de proceso en la posici?n que se desea de la l?nea.
        /// </summary>
        /// <param name="Position">Posici?n que se desea comprobar</param>
        /// <returns>N?mero de proceso, Si es -1 es que es vacio</returns>
        public int GetItemID(int Position)
        {
            // Position must be within the current line width, or the array access throws.
            return this.pTextMap[Position];
        }

        /// <summary>
        /// Inicia la l?nea para una nueva impresi?n.
        /// </summary>
        public void Reset()
        {
            // The buffers are kept; the next added item reallocates them with its own font
            // settings.
            this.pIDItem = -1;
        }
    }
}
