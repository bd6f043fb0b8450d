-- Stored functions of the sign-in, user and dashboard pages.

-- The dashboard's order items at the given rental sites (LocationIDs, a comma list; LocationID narrows it to one),
-- in one of three views:
--   the date view: items picked up (ArrivalDate) or returned (DepartureDate) from FromDate to ToDate (whole days;
--     no ToDate is FromDate's day alone), only pick-ups with PickupOnly, only returns with ReturnOnly, and
--     without the returned ones unless IncludeCompleted;
--   the open view (IsOpenOrder): items not yet returned whose rental runs on some day of that range;
--   the active view (ActiveOnly): items not yet returned that are out or whose rental runs at FromDate (now),
--     of one device with EquipmentID.
-- FormatedOrderID is the order prefix and number, a space between them for online orders, then the suffix
-- and extension number on extended orders.
DROP FUNCTION IF EXISTS "DashboardOrderItem"(timestamp, timestamp, boolean, citext, integer, boolean, boolean, citext, citext, boolean, boolean, integer);
DROP TYPE IF EXISTS "DashboardOrderItem_Result";
-- The result row (its columns share names with the parameters, so it is no RETURNS TABLE).
CREATE TYPE "DashboardOrderItem_Result" AS ("OrderID" bigint, "FormatedOrderID" citext, "PrimaryOrderID" bigint, "CustomerID" bigint, "CompCustomerID" bigint,
    "IsCreditBilled" boolean, "IsCashBilled" boolean, "IsPOCharged" boolean, "EAID" bigint, "OperatorStatus" boolean,
    "PayorStatus" boolean, "IsPayorOperatorSame" boolean, "BillAtLaterDate" boolean, "IsDeclined" boolean,
    "ReturnedImage" boolean, "ExtendOrderRequest" boolean, "OrderItemID" bigint, "EquipmentType" citext,
    "SignOnFile" citext, "OperatorName" citext, "OperatorOccupantName" citext, "DeviceTypeID" integer,
    "DeviceInventoryID" integer, "EmvID" citext, "IsGPSEnable" boolean, "ShadowPinDeviceUniqueID" citext,
    "Issued" boolean, "Returned" boolean, "StyleID" integer, "StyleName" citext, "AccessoryTypeName" citext,
    "AccessoryTypeID" integer, "AccessoryInventoryID" integer, "AccessoryInventoryName" citext,
    "CreatedDate" timestamp, "ArrivalDate" timestamp, "DepartureDate" timestamp, "OriginalDepartureDate" timestamp,
    "IsOnlineOrdered" boolean, "PaymentMethodName" citext, "CancelOrderPaymentMethod" citext, "LocationID" integer,
    "LocationName" citext, "CustomerPickupLocationID" integer, "CustomerPickupLocationName" citext, "Note" citext,
    "CurrentBillStatus" boolean, "IsCompanyOrder" boolean, "ShipAddress1" citext, "ShipAddress2" citext,
    "ShipCity" citext, "ShipZip" citext, "ShipDeliveryNotes" citext, "IsShippingAddress" boolean, "ShipStateName" citext);
CREATE FUNCTION "DashboardOrderItem"("FromDate" timestamp, "ToDate" timestamp, "IncludeCompleted" boolean, "LocationIDs" citext, "LocationID" integer,
                                     "ReturnOnly" boolean, "PickupOnly" boolean, "SortBy" citext, "SortOrder" citext, "ActiveOnly" boolean,
                                     "IsOpenOrder" boolean, "EquipmentID" integer)
RETURNS SETOF "DashboardOrderItem_Result"
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT o."ID" AS "OrderID",
           (p."Prefix" || CASE WHEN coalesce(o."IsOnlineOrdered", false) THEN ' ' ELSE '' END || o."ID"
             || CASE WHEN o."IsPrimaryOrder" AND EXISTS (SELECT 1 FROM "EquipmentOrder" x WHERE x."PrimaryOrderId" = o."ID" AND NOT x."IsDeleted")
                     THEN coalesce(s.suffix, '')
                     WHEN NOT coalesce(o."IsPrimaryOrder", true) AND d."ExtensionNumber" > 0 THEN coalesce(s.suffix, '') || d."ExtensionNumber"
                     ELSE '' END)::citext AS "FormatedOrderID",
           o."PrimaryOrderId" AS "PrimaryOrderID", o."CustomerID", d."CustomerID" AS "CompCustomerID",
           o."IsCreditBilled", o."IsCashBilled", o."IsPOCharged", ea."EAID", ea."OperatorStatus", ea."PayorStatus", ea."IsPayorOperatorSame",
           o."BillAtLaterDate", o."IsDeclined", o."ReturnedImage", o."ExtendOrderRequest",
           d."ID" AS "OrderItemID", dt."DeviceTypeShortName" AS "EquipmentType",
           (CASE WHEN coalesce(d."IsSignOnFile", false) THEN 'Yes' ELSE 'No' END)::citext AS "SignOnFile",
           concat_ws(' ', op."FirstName", op."LastName")::citext AS "OperatorName",
           (concat_ws(' ', op."FirstName", op."LastName") || CASE WHEN oc."ID" IS NOT NULL THEN '</br>' || concat_ws(' ', oc."FirstName", oc."LastName") ELSE '' END)::citext AS "OperatorOccupantName",
           d."DeviceTypeID", d."DeviceInventoryID", dev."EMVID" AS "EmvID", dev."IsGPSEnabled" AS "IsGPSEnable", dev."ShadowPinDeviceUniqueID",
           d."Issued", d."Returned", d."StyleID", d."StyleName", at."AccessoryTypeName", d."AccessoryTypeID", d."AccessoryInventoryID",
           acc."ItemName" AS "AccessoryInventoryName",
           d."CreatedDate", d."ArrivalDate", d."DepartureDate", d."OriginalDepartureDate", coalesce(o."IsOnlineOrdered", false) AS "IsOnlineOrdered",
           pm."PaymentMethodName",
           (CASE WHEN o."IsRefundCash" THEN 'CashCanceled' WHEN o."IsRefundCredit" THEN 'CreditCanceled' END)::citext AS "CancelOrderPaymentMethod",
           o."PickupLocationID" AS "LocationID", l."LocationName",
           d."PickupLocationID" AS "CustomerPickupLocationID", cpl."CustomerPickupLocationName",
           d."Note", (o."IsCreditBilled" OR o."IsCashBilled" OR o."IsPOCharged") AS "CurrentBillStatus",
           coalesce(o."IsCompanyOrder", false) AS "IsCompanyOrder",
           d."ShipAddress1", d."ShipAddress2", d."ShipCity", d."ShipZip", d."ShipDeliveryNotes", d."IsShippingAddress",
           coalesce(st."StateName", d."ShippingStateName") AS "ShipStateName"
    FROM "EquipmentOrderDetail" d
    JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
    JOIN "OrderPrefix" p ON p."ID" = o."OrderPrefixID"
    LEFT JOIN (SELECT min(x."Prefix") AS suffix FROM "OrderPrefix" x WHERE x."PrefixType" = 'Suffix') s ON true
    LEFT JOIN LATERAL (SELECT * FROM "ElectronicAttestation" e WHERE e."OrderID" = o."ID" ORDER BY e."EAID" DESC LIMIT 1) ea ON true
    LEFT JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
    LEFT JOIN "Operator" op ON op."ID" = d."OperatorID"
    LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
    LEFT JOIN "Inventory" dev ON dev."ID" = d."DeviceInventoryID"
    LEFT JOIN "Inventory" acc ON acc."ID" = d."AccessoryInventoryID"
    LEFT JOIN "AccessoryType" at ON at."ID" = d."AccessoryTypeID"
    LEFT JOIN "PaymentMethod" pm ON pm."ID" = d."PaymentMethodID"
    LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
    LEFT JOIN "CustomerPickupLocation" cpl ON cpl."ID" = d."PickupLocationID"
    LEFT JOIN "State" st ON st."ID" = d."ShipStateID"
    WHERE NOT d."IsDeleted" AND NOT o."IsDeleted"
      AND o."PickupLocationID" IN (SELECT "SplitIDs"($1)) AND ($2 IS NULL OR o."PickupLocationID" = $2)
      AND CASE
            WHEN $3 THEN NOT d."Returned" AND (d."Issued" OR $4 BETWEEN d."ArrivalDate" AND d."DepartureDate")
                         AND ($9 IS NULL OR d."DeviceInventoryID" = $9)
            WHEN $5 THEN NOT d."Returned" AND d."ArrivalDate" < $7 AND d."DepartureDate" >= $6
            ELSE ($10 OR NOT d."Returned")
                 AND ((NOT coalesce($11, false) OR coalesce($8, false)) AND d."ArrivalDate" >= $6 AND d."ArrivalDate" < $7
                   OR (NOT coalesce($8, false) OR coalesce($11, false)) AND d."DepartureDate" >= $6 AND d."DepartureDate" < $7)
          END $q$;
BEGIN
  RETURN QUERY EXECUTE q
    || "OrderBy"("SortBy", "SortOrder", ARRAY['OrderID', 'SignOnFile', 'OperatorName', 'StyleName', 'EmvID', 'ArrivalDate', 'DepartureDate',
                                               'PaymentMethodName', 'LocationName', 'CustomerPickupLocationName'], 'ArrivalDate')
    USING "LocationIDs", "LocationID", coalesce("ActiveOnly", false), "FromDate", coalesce("IsOpenOrder", false),
          "FromDate"::date::timestamp, (coalesce("ToDate", "FromDate")::date + 1)::timestamp, "PickupOnly", "EquipmentID",
          coalesce("IncludeCompleted", false), "ReturnOnly";
END $f$;
