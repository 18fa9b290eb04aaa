using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.Types
{
   [Serializable]
   [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
   [DataContract(Name = "CustomDataLRACollection", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Types")]
   [Guid("446C1204-D7B8-4F1D-A088-2E4119FFD9A6")]
   [ComVisible(true)]
   public class CustomDataLRACollection
   {
      #region Properties
      [DataMember]
      public List<CustomDataLRA> Items { get; set; } = new List<CustomDataLRA>();
      #endregion

      public void Add(CustomDataLRA item)
      {
         Items.Add(item);
      }

      public CustomDataLRA GetFirstValueOrNull(string key)
      {
         if (key == null)
            return null;

         var values = Items.Where(i => i.Key.Equals(key, StringComparison.OrdinalIgnoreCase));

         if (values == null)
            return null;

         return values.FirstOrDefault();
      }
   }
}
