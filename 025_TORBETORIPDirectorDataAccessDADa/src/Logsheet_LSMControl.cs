/*
 * Keywords getter for a logsheet. When the cached list is empty, it gathers logsheet IDs and
 * keyword IDs, writes them into Keyword's shared binding arrays and runs Keyword.Update. The
 * logsheet IDs come from the Logsheet_id binding plus this logsheet's ID. The keyword IDs come
 * from LkLogsheetKeyword for this ID, merged with the Keyword_id binding. After a successful
 * update, a few named entities in each Keyword.Value string are turned back into characters in
 * place, and one new Keyword instance is added to the result per value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Linq;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class Logsheet : PrivateNestedSet<Logsheet, IDALogsheet>, IDAPrivateLogsheet
  {
    //
    // mmebers and methodes
    //
    private List<IDAKeyword> m_keywords = new List<IDAKeyword>();

    public List<IDAKeyword> Keywords
    {
      get
      {
        ReturnCode l_returnCode = ReturnCode.OnlyOk;

        List<IDAKeyword> l_result = new List<IDAKeyword>();

        try
        {
          #region IMPLEMENTATION
          // The built list is never stored in m_keywords, so every get on an empty cache repeats
          // the lookup and the update.
          if (m_keywords.Count == 0)
          {
            PropertyBinding<List<long>> property;

            IDAKeyword keyword;
            List<long> l_logSheetIDList;
            List<long> l_keywordIDList;

            ReturnCodeGeneric<bool> l_returnCodeGeneric;

            // These direct lookups throw if a key is missing or bound to another type; the catch
            // below then returns the list as it stands, still empty.
            PropertyBindingArray<long> property10 = (PropertyBindingArray<long>)(Keyword.PropertiesBinding["LkLogsheetKeyword.Logsheet_id"]);
            PropertyBindingArray<long> property12 = (PropertyBindingArray<long>)(Keyword.PropertiesBinding["LkKeywordLKGK.Keyword_id"]);

            // reset old
            l_logSheetIDList = new List<long>();
            l_keywordIDList = new List<long>();

            // Fill property
            foreach (KeyValuePair<string, DataObjectBaseBinding> pair in Keyword.PropertiesBinding)
            {
              // The scan keeps only entries whose PropertyArray is named for Logsheet_id and
              // copies their IDs without duplicates. For example, values 5, 5, 7 give 5, 7.
              PropertyBindingArray<long> propertyArray = pair.Value as PropertyBindingArray<long>;
              if (propertyArray != null)
              {
                property = propertyArray.PropertyArray;

                if (property.Name == "LkLogsheetKeyword.Logsheet_id")
                {
                  // Fill property
                  foreach (long IDAssetId in property.Value)
                  {
                    if (l_logSheetIDList.Contains(IDAssetId) == false)
                    {
                      l_logSheetIDList.Add(IDAssetId);
                    }
                  }
                }
              }
            }

            // This ID is appended without a Contains check, so it can appear twice if the binding
            // already held it.
            l_logSheetIDList.Add(this.ID.Value);

            // On any code other than Ok the empty result is returned and neither binding array is
            // replaced.
            l_returnCodeGeneric = LkLogsheetKeyword.GetKeywordIDListOfCurrentAsset(this.ID.Value, out l_keywordIDList);
            if (l_returnCodeGeneric.ReturnCode.Code != ReturnCode.ReturnCodeEnum.Ok)
            {
              return l_result;
            }

            // Fill property
            foreach (KeyValuePair<string, DataObjectBaseBinding> pair in Keyword.PropertiesBinding)
            {
              PropertyBindingArray<long> propertyArray = pair.Value as PropertyBindingArray<long>;
              if (propertyArray != null)
              {
                property = propertyArray.PropertyArray;

                // Fill property
                if (property.Name == "LkKeywordLKGK.Keyword_id")
                {
                  // Fill property
                  foreach (long IDKeywordId in property.Value)
                  {
                    // IDs from the database come first, and binding IDs follow only if they are
                    // new. For example, 3, 4 from the database and 4, 9 in the binding give 3, 4,
                    // 9.
                    if (l_keywordIDList.Contains(IDKeywordId) == false)
                    {
                      l_keywordIDList.Add(IDKeywordId);
                    }
                  }
                }
              }
            }

            // Fill the Keywords properties
            property10.PropertyArray.Value = l_logSheetIDList;
            // Both arrays are replaced before Update, since Update reads the shared bindings and
            // not these locals.
            property12.PropertyArray.Value = l_keywordIDList;

            // Update the tables
            l_returnCodeGeneric = Keyword.Update();
            l_returnCode = l_returnCodeGeneric.ReturnCode;

            int VDcounter = 0;
            // Decoding and result building run only on an Ok update; otherwise the getter returns
            // an empty list.
            if (l_returnCode.Code == ReturnCode.ReturnCodeEnum.Ok)
            {
              #region
              //unscaped Logsheet Specials chars for *,',-
              PropertyBindingArray<string> property0 = (PropertyBindingArray<string>)(Keyword.PropertiesBinding["Keyword.Value"]);

              // Each entry decodes only the first matching entity. A value holding both &apos; and
              // &ast; keeps the second one encoded.
              for (int i = 0; i < property0.PropertyArray.Value.Count; i++)
              {
                string keyword2 = property0.PropertyArray.Value[i];
                // The match is tested on a lower-cased copy, while the replacement runs on the
                // original string.
                if (keyword2.ToLowerInvariant().Contains("&apos;"))
                {
                  // The index is the position of the current entry in the list.
                  VDcounter = i;
                  keyword = Keyword.NewInstance();
                  property0.PropertyArray.Value[VDcounter] = property0.PropertyArray.Value[VDcounter].Replace("&apos;", "'");
                  l_result.Add(keyword);
                }
                else if (keyword2.ToLowerInvariant().Contains("&ast;"))
                {
                  VDcounter = i;
                  keyword = Keyword.NewInstance();
                  property0.PropertyArray.Value[VDcounter] = property0.PropertyArray.Value[VDcounter].Replace("&ast;", "*");
                  l_result.Add(keyword);
                }
                else if (keyword2.ToLowerInvariant().Contains("&minus;"))
                {
                  VDcounter = i;
                  keyword = Keyword.NewInstance();
                  property0.PropertyArray.Value[VDcounter] = property0.PropertyArray.Value[VDcounter].Replace("&minus;", "-");
                  l_result.Add(keyword);
                }
                else
                {
                  // Entries with no entity still get a new instance, so the result has exactly one
                  // entry per Keyword.Value element.
                  keyword = Keyword.NewInstance();
                  l_result.Add(keyword);
                }
              }
              #endregion
            }
          }
          else
          {
            // The cached list is returned as the same object, so a caller that changes it changes
            // the cache.
            l_result = m_keywords;
          }
          #endregion IMPLEMENTATION
        }
        catch (Exception _e)
        {
          // The error is recorded only in this local code and is not passed back; the caller just
          // gets whatever l_result holds.
          l_returnCode.StackError(ReturnCode.ReturnCodeEnum.Exception, _e);
        }

        return l_result;
      }
      set
      {
        // Assigning an empty list makes the next get rebuild the list from the database.
        m_keywords = value;
      }
    }
  }
}
