using System;
using System.Reflection;
using System.Windows.Forms;

namespace ElteLin.Utilities
{
    public class ProductInfo
    {
        public string CompanyName()
        {
            Type exectype = typeof(ProductInfo);
            Assembly execasm = exectype.Assembly;
            Attribute[] attrs = Attribute.GetCustomAttributes(execasm);

            foreach (Attribute attr in attrs)
            {
                // The exact type is compared, so a subclass of AssemblyCompanyAttribute would not
                // match.
                if (attr.GetType() == typeof(AssemblyCompanyAttribute))
                {
                    return ((AssemblyCompanyAttribute)attr).Company;
                }
            }
            // This fallback is returned when the assembly has no company attribute.
            return "Unknown";
        }
    }
}
