/*
 * Catalogue product record: the inherited code, description and image, plus an optional link to a
 * coefficient by its code.
 */
using System;
using JalroLor;
using AccessLvl;
using DBLib;
using DBLib.DataManager;
using Catalogue.CodeDescImg;
using Catalogue.Coefficient.Configuration;

namespace Catalogue.Product
{
    public class Product : Catalogue.CodeDescImg.CodeDescImg
    {
        private Int32? pCoeffCode;
        public Int32? CoeffCode
        {
            get { return this.pCoeffCode; }
            set
            {
                // The field is passed by reference so CheckPropertyChanged can write it; null
                // means no coefficient is linked.
                this.CheckPropertyChanged("CoeffCode", ref pCoeffCode, ref value);
            }
        }
		
		// Constructors & Destructors
		public Product(){}
	}
}
