-- Stored functions behind the mobile app's quote, order, notification and tracking operations (Services.svc,
-- ServicesMapper) that no page reaches, and the templates they read. Re-runnable.

-- The rate lines the app shows for a device type at a destination: each enabled rate shown on the
-- reservation portal, as "description: $price" (the company price when asked for), in display order.
DROP FUNCTION IF EXISTS "GetRentalRatesByDeviceID"(integer, integer, boolean);
CREATE FUNCTION "GetRentalRatesByDeviceID"("DeviceTypeID" integer, "LocationID" integer, "IsCompPriceRequested" boolean)
RETURNS TABLE ("FromHour" integer, "ToHour" integer, "DisplaySequence" integer, "RentalPriceLine" citext)
LANGUAGE sql AS $f$
  SELECT b."FromHour", b."ToHour", coalesce(d."DisplaySequence", b."DisplaySequence"),
         (coalesce(d."Description", b."Description") || ': $'
          || to_char(CASE WHEN $3 THEN d."CompPrice" ELSE d."RegularPrice" END, 'FM999999990.00'))::citext
  FROM "BillingProfileDetails" d JOIN "BillingProfile" b ON b."ID" = d."BillingProfileID"
  WHERE d."DeviceTypeID" = $1 AND d."LocationID" = $2 AND d."BillingProfileType" = 1 AND d."IsEnable"
    AND d."IsDispalyOnReservationPortal" AND NOT d."isDeleted" AND NOT coalesce(d."IsForPartialRefund", false)
    AND NOT b."IsDeleted" AND NOT coalesce(b."IsForPartialRefund", false)
  ORDER BY 3, b."ToHour"
$f$;

-- Templates read by code: 14 the device terms and conditions (GetDeviceTermNCondition), 17 the reward
-- policy (GetRewardPolicy), 15 and 16 the new order notices to the rentals desk (OrderNotificationEmail,
-- CompOrderNotificationEmail), 25 the SMS that a returned device's photo was received, 30 the mail to the
-- compor of a company order refunded (CancelOrderByOrderId).
INSERT INTO "ReceiptTemplate" ("TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT t.name, t.content, t.code, now(), false
FROM (VALUES
  ('Order Notification', '<p>New order {{OrderNumber}} of {{CurrentDate}} for {{FullName}} ({{Email}}, {{CellNumber}} / {{HomeNumber}}; {{BillCity}} {{BillState}} {{BillZip}}) by {{PaymentMethod}}</p><p>{{Quantity}} {{DeviceName}} ({{RentalPeriod}}, {{DevicePrice}}) at {{Destination}}, {{PickupLocation}}: {{PickupDate}} {{PickupTime}} to {{ReturnDate}} {{ReturnTime}}; accessory {{ComplimentaryAccessory}}; chair pad {{ChairPaid}} {{ChairPaidQuantity}} {{ChairPaidPrice}}; promo code {{PromoCode}}; adjustment {{PriceAdjustment}}</p><p>Subtotal {{SubTotal}}, delivery {{Deliveryfee}}, tax {{Tax}}, total {{Total}}. Notes: {{Notes}}</p>', 15),
  ('Company Order Notification', '<p>New company order {{OrderNumber}} of {{CurrentDate}} for {{FullName}} of {{AccountName}} ({{Email}}, {{CellNumber}} / {{HomeNumber}}; {{BillCity}} {{BillState}} {{BillZip}}) by {{PaymentMethod}}, placed by {{ComporFullName}}, slip {{SlipNumber}}; guest {{CompGuestFullName}} {{GuestContactNumber}}</p><p>{{Quantity}} {{DeviceName}} ({{RentalPeriod}}, {{DevicePrice}}) at {{Destination}}, {{PickupLocation}}: {{PickupDate}} {{PickupTime}} to {{ReturnDate}} {{ReturnTime}}; accessory {{ComplimentaryAccessory}}; chair pad {{ChairPaid}} {{ChairPaidQuantity}} {{ChairPaidPrice}}</p><p>Subtotal {{SubTotal}}, delivery {{Deliveryfee}}, tax {{Tax}}, total {{Total}}. Notes: {{Notes}}</p>', 16),
  ('Compor Order Refund', '<p>Dear ##Customer##,</p><p>The company order ##InvoiceNumber## with ##Merchant## is refunded:</p>##OrderItemsDetailWithOperator##<p>Total: ##Total##</p><p>##LANVOLIOTitle##</p>', 30),
  ('Rental Device Returned', 'Dear ##CustomerName##, we received the photo of the returned device of order ##OrderId## on ##ReturnDate## at ##ReturnTime##. Thank you.', 25),
  ('Device Terms and Conditions', '<p>The renter operates the device safely, as shown at pick-up, and returns it by the return time.</p>', 14),
  ('Reward Policy', '<p>Each rental earns reward points; 14 points give a bonus day.</p>', 17)
) AS t(name, content, code)
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" r WHERE r."TemplateCode" = t.code AND r."IsDeleted" = false);

-- The rentals the SMS scheduler (SMSNotification) reminds, one row per undeleted primary order that is
-- not cancelled, declined or returned, with its payor, operator and the payor's app token. Mode
-- "InitialNotification": due back between FromTime and ToTime; "FinalNotification" and
-- "LateNotification": due back in the minute of FromTime; "NotificationToCharge": out at FromTime.
DROP FUNCTION IF EXISTS "GetOrderNotificationData"(citext, citext, citext);
CREATE FUNCTION "GetOrderNotificationData"("Mode" citext, "FromTime" citext, "ToTime" citext)
RETURNS TABLE ("OrderID" bigint, "IsPrimaryOrder" boolean, "ArrivalDate" timestamp, "DepartureDate" timestamp, "CustomerName" citext,
               "IsCompanyOrder" boolean, "IsOnlineOrdered" boolean, "CustomerCellNumber" citext, "PayorId" bigint, "OperatorId" bigint,
               "OperatorCellNumber" citext, "PayorEmail" citext, "OperatorEmail" citext, "DeviceTypeID" bigint, "IsDefaultOperator" boolean,
               "DeviceToken" citext)
LANGUAGE sql AS $f$
  SELECT DISTINCT ON (o."ID") o."ID", o."IsPrimaryOrder", d."ArrivalDate", d."DepartureDate",
         concat_ws(' ', c."FirstName", c."LastName")::citext, coalesce(o."IsCompanyOrder", false), o."IsOnlineOrdered", c."CellNumber",
         c."ID", op."ID", op."CellNumber", c."EmailAddress", op."EmailId", d."DeviceTypeID"::bigint, op."IsDefault",
         (SELECT t."DeviceToken" FROM "FCMToken" t WHERE t."UserID" = c."ID" ORDER BY t."ID" DESC LIMIT 1)
  FROM "EquipmentOrder" o
  JOIN "EquipmentOrderDetail" d ON d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted" AND NOT d."Returned"
  JOIN "Customer" c ON c."ID" = coalesce(o."CustomerID", d."CustomerID")
  JOIN "Operator" op ON op."ID" = d."OperatorID"
  WHERE NOT o."IsDeleted" AND o."IsPrimaryOrder" IS NOT FALSE AND NOT o."IsRefundCash" AND NOT o."IsRefundCredit"
    AND o."IsDeclined" IS NOT TRUE AND o."ReturnedImage" IS NOT TRUE
    AND CASE $1
          WHEN 'InitialNotification' THEN d."DepartureDate" BETWEEN $2::timestamp AND nullif($3, '')::timestamp
          WHEN 'NotificationToCharge' THEN d."ArrivalDate" <= $2::timestamp AND d."DepartureDate" > $2::timestamp
          ELSE date_trunc('minute', d."DepartureDate") = $2::timestamp
        END
  ORDER BY o."ID", d."ID"
$f$;

-- The SMS texts of the scheduler and of the company orders' forward: 21 the rental reminder, 22 the final
-- reminder, 23 the charge notice, 24 the extension link sent on to the compor.
INSERT INTO "ReceiptTemplate" ("TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT t.name, t.content, t.code, now(), false
FROM (VALUES
  ('Rental Reminder', 'Your rental of order ##OrderId## is due back on ##DepartureDate## at ##DepartureTime##. Return it: ##ReturnRentalDeviceURL## or extend it: ##OrderExtensionURL##', 21),
  ('Final Rental Reminder', 'Your rental of order ##OrderId## is due back at ##DepartureTime## today. Return it: ##ReturnRentalDeviceURL## or extend it: ##OrderExtensionURL##', 22),
  ('Rental Charge Notice', 'Please charge the device of order ##OrderId## overnight; it is due back on ##DepartureDate## at ##DepartureTime##.', 23),
  ('Compor Extension Link', '##CustomerName## asks to extend order ##OrderId##: ##OrderExtensionURL##', 24)
) AS t(name, content, code)
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" r WHERE r."TemplateCode" = t.code AND r."IsDeleted" = false);
