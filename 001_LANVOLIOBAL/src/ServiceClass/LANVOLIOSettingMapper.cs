/*
 * Reads settings and suggestion templates through the data layer, creating a fresh entity object
 * for each lookup and copying the results into plain response objects.
 */
using LANVOLIO.DAL;
using System;

namespace LANVOLIO.BAL.ServiceClass
{
    public class LANVOLIOSettingMapper
    {
        public LANVOLIOSettingResponse GetLANVOLIOSettingValueByName(string name)
        {
            LANVOLIOSettingResponse response = new LANVOLIOSettingResponse();
            var dal = new LANVOLIOSettingEntity();
            var LANVOLIOSetting = dal.GetLANVOLIOSettingValueByName(name);

            // When no setting matches, the caller gets an empty response with ID 0 and null Name
            // and Value, not null.
            if (LANVOLIOSetting != null)
            {
                // Convert.ToInt32 throws OverflowException if Id lies outside the Int32 range.
                response.ID = Convert.ToInt32(LANVOLIOSetting.Id);
                response.Name = LANVOLIOSetting.Name;
                response.Value = LANVOLIOSetting.Value;

            }
            return response;
        }
        public DefineOperatorOccupant GetEntityDefination()
        {
            // TemplateContent is read straight off each lookup result, so a template code with no
            // match would throw NullReferenceException here instead of yielding an empty
            // definition.
            return new DefineOperatorOccupant()
            {
                DefineOperator = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(Convert.ToInt32(Utility.TemplateCode.OperatorSuggestion)).TemplateContent,
                DefineOccupant = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(Convert.ToInt32(Utility.TemplateCode.OccupantSuggestion)).TemplateContent
            };
        }
    }
}
