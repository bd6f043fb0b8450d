-- Stored functions of the customer order pages (AddCustomerOrder, the dashboard's item edit and the
-- order popups), and the lookup rows they need. Re-runnable.

-- The parts of an order's number: its ID, prefix and online flag, the extension number of its items
-- and, for an order that others extend, how many extensions it has.
DROP FUNCTION IF EXISTS "GetOrderIdInFormat"(bigint);
DROP TYPE IF EXISTS "GetOrderIdInFormat_Result";
-- The result row (its OrderID column shares the parameter's name, so it is no RETURNS TABLE).
CREATE TYPE "GetOrderIdInFormat_Result" AS ("OrderID" bigint, "IsOnlineOrdered" boolean, "ExtensionNumber" integer,
    "IsOrderHaveExtension" integer, "IsPrimaryOrder" boolean, "OrderPrefixID" bigint);
CREATE FUNCTION "GetOrderIdInFormat"("OrderID" bigint)
RETURNS SETOF "GetOrderIdInFormat_Result"
LANGUAGE sql AS $f$
  SELECT o."ID", o."IsOnlineOrdered",
         (SELECT max(d."ExtensionNumber") FROM "EquipmentOrderDetail" d WHERE d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted"),
         (SELECT count(*)::integer FROM "EquipmentOrder" e WHERE e."PrimaryOrderId" = o."ID" AND NOT e."IsDeleted"),
         o."IsPrimaryOrder", o."OrderPrefixID"
  FROM "EquipmentOrder" o WHERE o."ID" = $1
$f$;

-- The rates (billing profiles) of a device type at a rental site, in display order.
DROP FUNCTION IF EXISTS "GetRateInformationByDeviceTypeandLocationID"(integer, integer);
CREATE FUNCTION "GetRateInformationByDeviceTypeandLocationID"("DeviceTypeID" integer, "LocationID" integer)
RETURNS TABLE ("ID" integer, "ItemName" citext, "Description" citext, "CompPrice" numeric, "RegularPrice" numeric)
LANGUAGE sql AS $f$
  SELECT b."ID", b."ItemName", coalesce(d."Description", b."Description"), d."CompPrice", d."RegularPrice"
  FROM "BillingProfileDetails" d JOIN "BillingProfile" b ON b."ID" = d."BillingProfileID"
  WHERE d."DeviceTypeID" = $1 AND d."LocationID" = $2 AND d."IsEnable" AND NOT d."isDeleted" AND NOT coalesce(d."IsForPartialRefund", false)
    AND NOT b."IsDeleted" AND NOT coalesce(b."IsForPartialRefund", false)
  ORDER BY coalesce(d."DisplaySequence", b."DisplaySequence"), b."ItemName"
$f$;

-- The companies (the locations' AssociatedCompany) where the operator signed on, with the sign-on date
-- and the device types signed for, at the locations the user may see: all for a super admin, else the
-- user's assigned rental sites and those under the user's parent location. The order line's location and
-- device type do not narrow the list.
DROP FUNCTION IF EXISTS "AssociatedCompanyDataByOperatorID"(bigint, boolean, bigint, integer, integer);
CREATE FUNCTION "AssociatedCompanyDataByOperatorID"("OperatorID" bigint, "IsSuperAdmin" boolean, "UserID" bigint, "LocationID" integer, "DeviceTypeID" integer)
RETURNS TABLE ("AssociatedCompany" citext, "SignDate" citext, "DeviceTypeShortNamesList" citext)
LANGUAGE sql AS $f$
  SELECT coalesce(l."AssociatedCompany", l."LocationName"), to_char(f."SignOnDate", 'MM/DD/YYYY')::citext,
         string_agg(DISTINCT dt."DeviceTypeShortName", ', ')::citext
  FROM "OperatorSignOnFile" f
  JOIN "SignOnFileLocation" sl ON sl."OperatorSignOnFileID" = f."ID"
  JOIN "Location" l ON l."ID" = sl."LocationID"
  LEFT JOIN "DeviceType" dt ON dt."ID" = sl."DeviceTypeID"
  WHERE f."OperatorID" = $1 AND NOT f."IsDeleted"
    AND (coalesce($2, false) OR sl."LocationID" IN (
          SELECT ra."RentalSiteLocationID" FROM "UserRentalSiteAssignment" ra WHERE ra."UserID" = $3
          UNION SELECT lc."RentalSiteLocationID" FROM "LocationConfiguration" lc JOIN "User" u ON u."ParentLocationID" = lc."ParentLocationID" WHERE u."ID" = $3))
  GROUP BY coalesce(l."AssociatedCompany", l."LocationName"), f."SignOnDate"
  ORDER BY f."SignOnDate" DESC
$f$;

-- The payor's cards on file, the one used last first (LastAccessDate: the last charge made with it).
DROP FUNCTION IF EXISTS "GetUsedCreditCardDetail"(bigint);
CREATE FUNCTION "GetUsedCreditCardDetail"("CustomerID" bigint)
RETURNS TABLE ("ID" bigint, "CardTypeName" citext, "CardLastFourDigit" citext, "CardExpDate" timestamp, "LastAccessDate" timestamp, "OrderIndex" integer)
LANGUAGE sql AS $f$
  SELECT r."ID", r."CardTypeName", r."CardLastFourDigit", r."CardExpDate", r."LastAccessDate",
         (row_number() OVER (ORDER BY r."LastAccessDate" DESC NULLS LAST, r."ID" DESC))::integer
  FROM (
    SELECT p."ID", c."CardTypeName", p."CardLastFourDigit", p."CardExpDate",
           (SELECT max(o."CapturePaymentTransactionDate") FROM "EquipmentOrder" o WHERE o."CapturePaymentProfileID" = p."ID") AS "LastAccessDate"
    FROM "AuthorizedPaymentProfile" p JOIN "CardType" c ON c."ID" = p."CardTypeID"
    WHERE p."CustomerID" = $1 AND p."IsActive" AND NOT p."IsDeleted") r
  ORDER BY 6
$f$;

-- true when the inventory device is free from ArrivalDate to DepartureDate: no other live, unreturned
-- order item (another than EquipmentOrderDetailId) holds it over part of that time.
DROP FUNCTION IF EXISTS "IsInventoryDeviceAvailbale"(timestamp, timestamp, integer, bigint);
CREATE FUNCTION "IsInventoryDeviceAvailbale"("ArrivalDate" timestamp, "DepartureDate" timestamp, "DeviceInventoryID" integer, "EquipmentOrderDetailId" bigint)
RETURNS boolean
LANGUAGE sql AS $f$
  SELECT NOT EXISTS (
    SELECT 1 FROM "EquipmentOrderDetail" d JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
    WHERE d."DeviceInventoryID" = $3 AND d."ID" <> coalesce($4, 0) AND NOT d."IsDeleted" AND NOT o."IsDeleted" AND NOT d."Returned"
      AND d."ArrivalDate" < $2 AND d."DepartureDate" > $1)
$f$;

-- The active devices of a device type at a rental site (of the style, and the one inventory item, when
-- given) that no other live order item (another than EquipmentOrderDetailID) has out and not returned.
DROP FUNCTION IF EXISTS "GetAllAvailDeviceForLocation"(integer, integer, bigint, integer, citext);
CREATE FUNCTION "GetAllAvailDeviceForLocation"("DeviceTypeID" integer, "RentalSiteLocationID" integer, "EquipmentOrderDetailID" bigint, "InventoryID" integer, "StyleName" citext)
RETURNS TABLE ("ID" integer, "EMVID" citext)
LANGUAGE sql AS $f$
  SELECT i."ID", i."EMVID" FROM "Inventory" i
  WHERE i."DeviceTypeID" = $1 AND i."LocationID" = $2 AND i."EquipmentType" AND i."IsActive" AND NOT i."IsDeleted"
    AND ($4 IS NULL OR i."ID" = $4) AND (coalesce($5, '') = '' OR $5 = '0' OR i."ModelOfItem" = $5)
    AND NOT EXISTS (
      SELECT 1 FROM "EquipmentOrderDetail" d JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
      WHERE d."DeviceInventoryID" = i."ID" AND d."ID" <> coalesce($3, 0) AND NOT d."IsDeleted" AND NOT o."IsDeleted"
        AND d."Issued" AND NOT d."Returned")
  ORDER BY i."EMVID"
$f$;

-- The help texts of the order page's "?" links for the operator and the occupant (TemplateCode
-- Operator 18 and Occupant 19).
INSERT INTO "ReceiptTemplate" ("TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT 'Operator Instruction', 'The Operator is the person who will use and control the mobility device during the rental.', 18, now(), false
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" WHERE "TemplateCode" = 18);
INSERT INTO "ReceiptTemplate" ("TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT 'Occupant Instruction', 'The Occupant is the person who will ride in the device when someone else (the Operator) pushes or drives it.', 19, now(), false
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" WHERE "TemplateCode" = 19);
