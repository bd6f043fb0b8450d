/*
 * Handles GPS-tracking authorization, scheduled SMS and error-log emails, push-notification reads,
 * returned-device image checks, active-order listing and device assignment for one part of
 * ServicesMapper. In this part, the only shared state is the static Logger, and the entity methods
 * create new entity objects for each call. Both GPS checks accept only requests tagged with
 * APICallFromConstant.IsCallFromShadowPin and report failures through status codes instead of
 * throwing. ImageUploadedForReturnedDevice first calls CheckForReturnDeviceImage, which can
 * trigger a locate call for GPS-enabled inventory, and saves the upload only when no image is
 * recorded yet.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.BAL.ServiceClass;
using static LANVOLIO.BAL.ServiceClass.VideoVersioningMapper;

namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// The logger is named after Environment.MachineName rather than a type, so log4net
        /// configuration must refer to the host name.
        /// </summary>
        public static readonly ILog Logger = LogManager.GetLogger(Environment.MachineName);
        /// <summary>
        /// Succeeds only when RequestFrom matches, GUID is non-empty and a tracking master exists
        /// for that GUID. It then returns the inventory's device unique ID and saves a new expiry
        /// one hour from local now, so every successful check renews the window; for example, a
        /// check at 14:20 sets the expiry to 15:20. Any other case returns the unauthorized code
        /// with a generic message.
        /// </summary>
        public GPSTrackMapper.GPSTrackingAUTHResponse CheckDeviceTrackAUTH(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest)
        {
            GPSTrackMapper.GPSTrackingAUTHResponse resp = new GPSTrackMapper.GPSTrackingAUTHResponse();
            try
            {
                if (gPSTrackingAUTHRequest.RequestFrom == APICallFromConstant.IsCallFromShadowPin)
                {
                    if (!String.IsNullOrEmpty(gPSTrackingAUTHRequest.GUID))
                    {
                        GPSTrackingMaster gPSTrackingMaster = new GPSTrackingEntity().GetGPSTrackingMasterByGuid(gPSTrackingAUTHRequest.GUID);
                        if (gPSTrackingMaster != null)
                        {
                            // Reads through Inventory, so a master without a loaded Inventory
                            // throws and is reported by the catch as a server error.
                            resp.deviceUniqueID = gPSTrackingMaster.Inventory.ShadowPinDeviceUniqueID;
                            gPSTrackingMaster.ExpirationDateTime = DateTime.Now.AddHours(1);
                            new GPSTrackingEntity().Save(gPSTrackingMaster);
                            resp.StatusCode = ServicesConstant.SuccessForGPSTracking;
                        }
                        else
                        {
                            resp.StatusCode = ServicesConstant.UnauthorizedForGPSTracking;
                            resp.Message = ServicesConstant.SomeErrorOccure;
                        }
                    }
                    else
                    {
                        resp.StatusCode = ServicesConstant.UnauthorizedForGPSTracking;
                        resp.Message = ServicesConstant.SomeErrorOccure;
                    }
                }
                else
                {
                    resp.StatusCode = ServicesConstant.UnauthorizedForGPSTracking;
                    resp.Message = ServicesConstant.SomeErrorOccure;
                }

                return resp;
            }
            catch (Exception ex)
            {
                resp.StatusCode = ServicesConstant.ServerErrorForGPSTracking;
                resp.Message = ServicesConstant.SomeErrorOccure;
                // ErrorMessage carries only the stack trace, not the exception's message text.
                resp.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return resp;

            }
        }
        /// <summary>
        /// Uses the same gate as CheckDeviceTrackAUTH, but it treats GUID as an equipment order ID,
        /// only checks that the order exists and saves nothing. A non-numeric GUID such as abc
        /// makes Convert.ToInt32 throw, so it comes back as a server error rather than as
        /// unauthorized.
        /// </summary>
        public GPSTrackMapper.GPSTrackingAUTHResponse CheckOrderById(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest)
        {
            GPSTrackMapper.GPSTrackingAUTHResponse resp = new GPSTrackMapper.GPSTrackingAUTHResponse();
            try
            {
                if (gPSTrackingAUTHRequest.RequestFrom == APICallFromConstant.IsCallFromShadowPin)
                {
                    if (!String.IsNullOrEmpty(gPSTrackingAUTHRequest.GUID))
                    {
                        EquipmentOrder equipmentOrder = new EquipmentOrderEntity().GetEquipmentOrderByID(Convert.ToInt32(gPSTrackingAUTHRequest.GUID));
                        if (equipmentOrder != null)
                        {
                            resp.StatusCode = ServicesConstant.SuccessForGPSTracking;
                        }
                        else
                        {
                            resp.StatusCode = ServicesConstant.UnauthorizedForGPSTracking;
                            resp.Message = ServicesConstant.SomeErrorOccure;
                        }
                    }
                    else
                    {
                        resp.StatusCode = ServicesConstant.UnauthorizedForGPSTracking;
                        resp.Message = ServicesConstant.SomeErrorOccure;
                    }
                }
                else
                {
                    resp.StatusCode = ServicesConstant.UnauthorizedForGPSTracking;
                    resp.Message = ServicesConstant.SomeErrorOccure;
                }
                return resp;
            }
            catch (Exception ex)
            {
                resp.StatusCode = ServicesConstant.ServerErrorForGPSTracking;
                resp.Message = ServicesConstant.SomeErrorOccure;
                resp.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return resp;
            }
        }
        public string SendSms(ClickatellRequest clickatellRequest)
        {
            string clickaCellApiKey = clickatellRequest.ClickatellApiKey;
            string toPhoneNumber = clickatellRequest.toPhoneNumber;
            string messageContent = clickatellRequest.messageContent;
            string fromPhoneNumber = clickatellRequest.fromPhoneNumber;
            // The argument order is key, recipient, content, sender, and whatever string
            // SendMessage returns is passed back unchanged.
            return CommonLogic.SendMessage(clickaCellApiKey, toPhoneNumber, messageContent, fromPhoneNumber);
        }

        /// <summary>
        /// The initial and charge notifications fire only on a call whose HH:mm text equals the
        /// configured value, so the caller must run this at least once in every minute. For
        /// example, a configured 09:30 is missed if no call falls between 09:30:00 and 09:30:59.
        /// </summary>
        public void SMSNotification()
        {
            // The time is captured once, so every comparison and entity call in this run uses the
            // same instant.
            DateTime date = DateTime.Now;
            var smsNotificationConfiguration = new OrderNotificationEntity().GetOrderNotificationConfiguration();
            // An empty setting skips that notification; otherwise the match is an exact string
            // comparison with the 24-hour, zero-padded HH:mm text.
            if (!String.IsNullOrEmpty(smsNotificationConfiguration.InitialNotification) && date.ToString("HH:mm") == smsNotificationConfiguration.InitialNotification)
            {
                new OrderNotificationEntity().InitialNotification(date);
            }


            if (!String.IsNullOrEmpty(smsNotificationConfiguration.NotificationToCharge) && date.ToString("HH:mm") == smsNotificationConfiguration.NotificationToCharge)
            {
                new OrderNotificationEntity().NotificationToCharge(date);
            }

            // The late and final notifications run on every call with no time match, so any timing
            // rules for them belong to the entity.
            new OrderNotificationEntity().LateOrderNotification(date);
            new OrderNotificationEntity().FinalOrderNotification(date);

            // Uses the 12-hour hh:mm tt format, unlike the HH:mm checks above, so the
            // TriggerQBErrorLogEmail value must look like 06:30 PM, and the AM/PM text follows the
            // current culture.
            if(date.ToString("hh:mm tt") == CommonLogic.GetConfigValue("TriggerQBErrorLogEmail")) 
            {
                new QBErrorLogEntity().EmailErrorLogReport();
            }
        }

        public string ForwardExtendOrderURLToCompor(ComporExtendURLRequest comporExtendURLRequest)
        {
            return new OrderNotificationEntity().ForwardExtendOrderURLToCompor(comporExtendURLRequest);
        }

        public PushNotificationMapper GetAllPushNotificationList()
        {
            PushNotificationEntity pushNotificationEntity = new PushNotificationEntity();
            return pushNotificationEntity.GetNotificationList();
        }

        /// <summary>
        /// The success code is set before MarkAsRead runs, and nothing here catches, so a failure
        /// in MarkAsRead propagates to the caller.
        /// </summary>
        public Response NotificationMarkAsRead()
        {
            Response resp = new Response();
            PushNotificationEntity pushNotificationEntity = new PushNotificationEntity();
            resp.StatusCode = ServicesConstant.StatusCode;
            pushNotificationEntity.MarkAsRead();
            return resp;

        }
        public FCMTokenMapper GetBadgeCount()
        {
            PushNotificationEntity pushNotificationEntity = new PushNotificationEntity();
            return pushNotificationEntity.GetBadgeCount();
        }

        /// <summary>
        /// ImageUploadedForReturnedDevice
        /// </summary>
        public Response ImageUploadedForReturnedDevice(ReturnRenatalMapper returnRenatalMapper)
        {
            // The upload is saved only for a positive OrderId that has no return image recorded
            // yet; otherwise an empty Response comes back, for example on a second upload for the
            // same order.
            if (returnRenatalMapper.OrderId > 0 && !CheckForReturnDeviceImage(returnRenatalMapper.OrderId))
            {
                return new EquipmentOrderEntity().ImageUploadedForReturnedDevice(returnRenatalMapper);
            }
            else { return new Response(); }
        }

        /// <summary>
        /// Returns false for an ID of zero or less without querying. When the entity reports no
        /// return image and the order's first detail has GPS-enabled inventory, it also calls
        /// CommonLogic.CallLocateNow before returning false.
        /// </summary>
        public bool CheckForReturnDeviceImage(long OrderId)
        {
            if (OrderId > 0)
            {
                bool isCameraReturn = new EquipmentOrderEntity().CheckForReturnDeviceImage(OrderId);
                if (!isCameraReturn)
                {
                    CommonLogic common = new CommonLogic();
                    EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                    // Only the first detail of the order is checked, so other lines on the same
                    // order never trigger a locate call here.
                    var equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByEquipmentOrderID(OrderId).FirstOrDefault();
                    if (equipmentOrderDetail != null && equipmentOrderDetail.Inventory != null && equipmentOrderDetail.Inventory.IsGPSEnabled)
                    {
                        // The device ID is appended directly to the LocateNowApi config value, so
                        // that value must end exactly where the ID belongs.
                        CommonLogic.CallLocateNow(CommonLogic.GetConfigValue("LocateNowApi") + equipmentOrderDetail.Inventory.ShadowPinDeviceUniqueID, Convert.ToString(OrderId));
                    }
                }
                return isCameraReturn;
            }
            return false;
        }

        /// <summary>
        /// GetAllActiveOrderByCustomerID
        /// </summary>
        public ListGetAllActiveOrderMapper GetAllActiveOrderByCustomerID(long CustomerID)
        {
            ListGetAllActiveOrderMapper listGetAllActiveOrderMapper = new ListGetAllActiveOrderMapper();
            listGetAllActiveOrderMapper.getAllActiveOrderMappers = new List<GetAllActiveOrderMapper>();
            listGetAllActiveOrderMapper.getAllActiveOrderMappers = new GetAllActiveOrderEntity().GetActiveOrder(CustomerID);
            listGetAllActiveOrderMapper.StatusCode = ServicesConstant.StatusCode;
            return listGetAllActiveOrderMapper;

        }

        /// <summary>
        /// Loads the order and its detail, then takes the devices available for the detail's type,
        /// the order's pickup location, the detail ID and the style name. The first device whose
        /// EMVID contains the trimmed input is recorded on the detail, which is marked issued and
        /// saved.
        /// </summary>
        public Response AddDeviceInventoryID(AddDeviceTypeInventoryID addDeviceTypeInventoryID)
        {
            Response resp = new Response();
            var equipmentOrder = new EquipmentOrderEntity().GetEquipmentOrderByID(addDeviceTypeInventoryID.OrderID);
            var equipmentOrderDetail = new EquipmentOrderEntity().GetEquipmentOrderDetailByOrderID(addDeviceTypeInventoryID.OrderID);
            // The match is a case-sensitive substring test, so input 12 matches EMVID A1234 as
            // well as 12, and the first match in list order wins.
            var availDevice = new InventoryEntity().GetAllDeviceByDeviceTypeAndLocation(equipmentOrderDetail.DeviceTypeID, Convert.ToInt32(equipmentOrder.PickupLocationID), equipmentOrderDetail.ID, equipmentOrderDetail.StyleName).Where(x => x.EMVID.Contains(addDeviceTypeInventoryID.DeviceInventoryID.Trim())).FirstOrDefault();
            if (availDevice != null)
            {
                equipmentOrderDetail.DeviceInventoryID = availDevice.ID;
                equipmentOrderDetail.Issued = true;
                new EquipmentOrderDetailEntity().Save(equipmentOrderDetail);
                resp.StatusCode = ServicesConstant.StatusCode;
                resp.Message = "Sucess";
            }
            else
            {
                // On no match only Message is set, and StatusCode keeps its value from
                // construction.
                resp.Message = ServicesConstant.SomeErrorOccure;
            }
            return resp;
        }
    }
}
