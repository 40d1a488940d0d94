/*
 * Reads the company name from the AssemblyCompany attribute of the assembly containing
 * ProductInfo, returning "Unknown" when that attribute is absent.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ElteLin.Utilities
{
    public class ProductInfo
    {
        public string CompanyName()
        {
            Attribute[] attrs = Attribute.GetCustomAttributes(typeof(ProductInfo).Assembly);

            foreach (Attribute attr in attrs)
            {
                if (attr.GetType() == typeof(AssemblyCompanyAttribute))
                {
                    // The first matching attribute is used.
                    return ((AssemblyCompanyAttribute)attr).Company;
                }
            }
            return "Unknown";
        }
    }
}
