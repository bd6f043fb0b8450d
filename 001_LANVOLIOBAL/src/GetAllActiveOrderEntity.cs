/*
 * Assembles a customer's active orders for display. A stored procedure supplies the orders, and a
 * second database named by the "ShadowPinIntegration" setting supplies the latest battery reading
 * per tracking device. Each order is then mapped with its battery level, summed item prices and
 * time left before departure. GetBillingAllTOtal separately totals regular prices from billing
 * profiles that match each item of a primary order.
 */
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class GetAllActiveOrderEntity : BaseEntity
    {
        public List<GetAllActiveOrderMapper> GetActiveOrder(long CustomerID)
        {
            List<GetAllActiveOrderMapper> getAllActiveOrderByTimeLeftInDeparture = new List<GetAllActiveOrderMapper>();

            List<GetActiveOrderForCustomer_Result> list = db.GetActiveOrderForCustomer(CustomerID, Convert.ToString(System.DateTime.Now), "Data").ToList();

            SqlConnection conn = new SqlConnection();
            // Each doubled backslash in the configured string becomes a single one before
            // connecting.
            conn.ConnectionString = CommonLogic.GetConfigValue("ShadowPinIntegration");
            conn.ConnectionString = conn.ConnectionString.Replace("\\\\", "\\");
            List<GetAllActiveOrderMapper> getAllActiveOrder_BatteryLevel = new List<GetAllActiveOrderMapper>();
            // The second database is queried only when orders exist, since an empty IN list would
            // not be valid SQL.
            if (list != null && list.Count > 0)
            {
                // Null device IDs become empty strings so every parameter gets a value. One
                // parameter name is made per order, e.g. three orders give
                // "@DeviceId0,@DeviceId1,@DeviceId2", with the values bound below.
                List<string> deviceIDs = list.Select(x => x.ShadowPinDeviceUniqueID ?? string.Empty).ToList();
                String commaSepartedIDs = string.Join(",", deviceIDs.Select((x, i) => "@DeviceId" + i).ToArray());

                conn.Open();
                // The inner query takes the highest id per DeviceId, so each device contributes
                // only its most recent tracking row.
                SqlCommand command = new SqlCommand("select DeviceId,batterylevel from DeviceTrackingDetails  where id in (select MAX(id) from devicetrackingdetails where DeviceId IN(" + commaSepartedIDs + ")  group by DeviceId)", conn);
                for (int i = 0; i < deviceIDs.Count; i++)
                {
                    command.Parameters.AddWithValue("@DeviceId" + i, deviceIDs[i]);
                }
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    GetAllActiveOrderMapper getAllActiveOrderMapper = new GetAllActiveOrderMapper();
                    getAllActiveOrderMapper.ShadowPinDeviceUniqueID = Convert.ToString(reader[0]);
                    getAllActiveOrderMapper.BatteryLevel = Convert.ToString(reader[1]);

                    getAllActiveOrder_BatteryLevel.Add(getAllActiveOrderMapper);
                }
                conn.Close();
            }

            foreach (var item in list)
            {
                GetAllActiveOrderMapper getAllActiveOrderMapper = new GetAllActiveOrderMapper();
                getAllActiveOrderMapper.ArrivalDate = Convert.ToString(item.ArrivalDate);

                getAllActiveOrderMapper.DepartureDate = Convert.ToString(item.DepartureDate);
                getAllActiveOrderMapper.DeviceTypeName = item.DeviceTypeName;
                getAllActiveOrderMapper.EMVID = item.EMVID;
                getAllActiveOrderMapper.IsGPSEnabled = item.IsGPSEnabled == null ? false : Convert.ToBoolean(item.IsGPSEnabled);
                getAllActiveOrderMapper.LocationName = item.LocationName;
                getAllActiveOrderMapper.FormatedOrderID = item.FormatedOrderID;
                getAllActiveOrderMapper.OrderID = Convert.ToInt32(item.OrderID);
                getAllActiveOrderMapper.ProfilePrice = ((item.ProfilePrice == null || item.ProfilePrice == null) ? 0 : Convert.ToDecimal(item.ProfilePrice));
                getAllActiveOrderMapper.RateSelected = item.RateSelected;
                getAllActiveOrderMapper.ShadowPinDeviceUniqueID = item.ShadowPinDeviceUniqueID;
                // When no device has any reading the level is "0%"; when readings exist but none
                // is for this device, the lookup yields null.
                getAllActiveOrderMapper.BatteryLevel = getAllActiveOrder_BatteryLevel != null && getAllActiveOrder_BatteryLevel.Count > 0 ? getAllActiveOrder_BatteryLevel.Where(x => x.ShadowPinDeviceUniqueID == item.ShadowPinDeviceUniqueID).FirstOrDefault()?.BatteryLevel : "0%";
                getAllActiveOrderMapper.DeviceImagePath = item.DeviceImagePath;
                // This sum replaces the ProfilePrice set above: it adds the Price of every item on
                // this order or on any order whose PrimaryOrderId is this order.
                getAllActiveOrderMapper.ProfilePrice = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == getAllActiveOrderMapper.OrderID || x.EquipmentOrder.PrimaryOrderId == getAllActiveOrderMapper.OrderID).Select(x => x.Price).Sum();
                DateTime currentDate = DateTime.Now;
                // At least one day left gives whole days, e.g. 2 days 4 hours gives "2 Days" and 1
                // day gives "1 Day"; otherwise 5 hours 30 minutes gives "05:30".
                TimeSpan diff = Convert.ToDateTime(item.DepartureDate) - currentDate;
                //Time Left

                if (diff.Days >= 1)
                    getAllActiveOrderMapper.RemainingTime = diff.Days == 1 ? diff.Days.ToString() + " Day" : diff.Days.ToString() + " Days";
                else
                    getAllActiveOrderMapper.RemainingTime = diff.ToString("hh\\:mm");

                getAllActiveOrderByTimeLeftInDeparture.Add(getAllActiveOrderMapper);
            }

            return getAllActiveOrderByTimeLeftInDeparture;
        }


        public class Total
        {
            public decimal? TotalAmount { get; set; }
        }

        public decimal GetBillingAllTOtal(long PrimaryOrderID)
        {
            decimal TotalAmount = 0;
            // Only items on orders whose PrimaryOrderId equals the argument are included.
            List<EquipmentOrderDetail> lstequipmentOrderDetail = db.EquipmentOrderDetails.Where(x => x.EquipmentOrder.PrimaryOrderId == PrimaryOrderID).ToList();
            if (lstequipmentOrderDetail != null && lstequipmentOrderDetail.Count > 0)
            {
                foreach (EquipmentOrderDetail objEquipmentOrderDetail in lstequipmentOrderDetail)
                {
                    // Profile rows match the item's regular or bonus billing profile with the same
                    // device type and pickup location, so one item can add two regular prices,
                    // e.g. 10 and 5 add 15.
                    List<BillingProfileDetails> lstbillingProfileDetails = db.BillingProfileDetails.Where(x => (x.BillingProfileID == objEquipmentOrderDetail.BillingProfileID || x.BillingProfileID == objEquipmentOrderDetail.BonusBillingProfileID) && x.DeviceTypeID == objEquipmentOrderDetail.DeviceTypeID && x.LocationID == objEquipmentOrderDetail.PickupLocationID).ToList();
                    if (lstbillingProfileDetails != null && lstbillingProfileDetails.Count > 0)
                    {
                        TotalAmount += lstbillingProfileDetails.Select(x => x.RegularPrice).Sum();
                    }
                }
            }
            return TotalAmount;
        }
    }
}
