-- Stored functions behind the function imports of the mobile app's API (Services.svc, ServicesMapper) that
-- no page reaches, and the templates its sign-in operations read. Re-runnable.

-- "Forgot e-mail": the e-mail of the undeleted customer with that first and last name (and middle name,
-- when one is given).
DROP FUNCTION IF EXISTS "GetEmailByCustomerName"(citext, citext, citext);
CREATE FUNCTION "GetEmailByCustomerName"("FirstName" citext, "MiddleName" citext, "LastName" citext)
RETURNS TABLE ("EmailAddress" citext)
LANGUAGE sql AS $f$
  SELECT c."EmailAddress" FROM "Customer" c
  WHERE NOT c."IsDeleted" AND c."FirstName" = trim($1) AND c."LastName" = trim($3)
    AND (coalesce(trim($2), '') = '' OR c."MiddleName" = trim($2))
  ORDER BY c."ID"
$f$;

-- Templates read by code: 31 the e-mail with the customer's cell number (RetriveCellNumber, GetCustomerByEmail),
-- 45 the OTP text message (GenerateOTP).
INSERT INTO "ReceiptTemplate" ("TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT t.name, t.content, t.code, now(), false
FROM (VALUES
  ('Retrieve Mobile Number', '<p>Dear ##CustomerName##,</p><p>The cell number registered with your account ##EmailAdress## is ##CellNumber##.</p>', 31),
  ('Mobile OTP', '<p>Your LANVOLIO one time password is ##OTP##.</p>', 45)
) AS t(name, content, code)
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" r WHERE r."TemplateCode" = t.code AND r."IsDeleted" = false);

-- The accounts (companies) a company employee may order for.
DROP FUNCTION IF EXISTS "GetComporAccountDetails"(bigint);
CREATE FUNCTION "GetComporAccountDetails"("ComporID" bigint)
RETURNS TABLE ("ID" bigint, "ComporID" bigint, "CompanyID" bigint, "AccountName" citext)
LANGUAGE sql AS $f$
  SELECT d."ID", d."ComporID", d."CompanyID", c."AccountName"
  FROM "ComporAccountDetail" d JOIN "Company" c ON c."ID" = d."CompanyID"
  WHERE d."ComporID" = $1 AND NOT c."IsDeleted"
  ORDER BY c."AccountName"
$f$;

-- A customer's rentals under way at CurrentDateTime: one row per primary order whose device has been
-- picked up (arrival passed) and not returned, with the last departure of its extensions. TotalCount is
-- the number of such orders. Mode ("Data", "DataValidate") does not change the rows.
DROP FUNCTION IF EXISTS "GetActiveOrderForCustomer"(bigint, citext, citext);
CREATE FUNCTION "GetActiveOrderForCustomer"("CustomerID" bigint, "CurrentDateTime" citext, "Mode" citext)
RETURNS TABLE ("OrderID" bigint, "DeviceTypeName" citext, "DeviceImagePath" citext, "LocationName" citext,
               "ArrivalDate" timestamp, "DepartureDate" timestamp, "RateSelected" citext, "ProfilePrice" numeric,
               "IsGPSEnabled" boolean, "EMVID" citext, "ShadowPinDeviceUniqueID" citext, "FormatedOrderID" citext,
               "TotalCount" bigint)
LANGUAGE sql AS $f$
  SELECT r.*, count(*) OVER () FROM (
    SELECT o."ID", t."DeviceTypeName", t."ItemImagePath", l."LocationName", d."ArrivalDate",
           (SELECT max(x."DepartureDate") FROM "EquipmentOrderDetail" x JOIN "EquipmentOrder" xo ON xo."ID" = x."EquipmentOrderID"
             WHERE (xo."ID" = o."ID" OR xo."PrimaryOrderId" = o."ID") AND NOT x."IsDeleted" AND NOT xo."IsDeleted"),
           b."ItemName", d."Price", i."IsGPSEnabled", i."EMVID", i."ShadowPinDeviceUniqueID", (p."Prefix" || o."ID")::citext
    FROM "EquipmentOrder" o
    JOIN "EquipmentOrderDetail" d ON d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted" AND d."AccessoryTypeID" IS NULL
    JOIN "DeviceType" t ON t."ID" = d."DeviceTypeID"
    LEFT JOIN "Inventory" i ON i."ID" = d."DeviceInventoryID"
    LEFT JOIN "Location" l ON l."ID" = coalesce(d."PickupLocationID", o."PickupLocationID")
    LEFT JOIN "BillingProfile" b ON b."ID" = d."BillingProfileID"
    LEFT JOIN "OrderPrefix" p ON p."ID" = o."OrderPrefixID"
    WHERE o."CustomerID" = $1 AND NOT o."IsDeleted" AND o."PrimaryOrderId" IS NULL
      AND NOT o."IsRefundCash" AND NOT o."IsRefundCredit" AND o."IsDeclined" IS NOT TRUE AND o."ReturnedImage" IS NOT TRUE
      AND NOT d."Returned" AND d."ArrivalDate" <= $2::timestamp
  ) r
  ORDER BY 6
$f$;

-- Who may ride for a customer: each undeleted operator alone (OccupantID 0) and with each of its
-- occupants ("Operator / Occupant"), default operator first.
DROP FUNCTION IF EXISTS "GetOperatorOccupantList"(integer);
CREATE FUNCTION "GetOperatorOccupantList"("CustomerID" integer)
RETURNS TABLE ("OperatorID" bigint, "OccupantID" bigint, "OperatorOccupantName" citext, "IsDefaultOccupant" boolean,
               "IsDefaultOperator" boolean, "AccessoryTypeID" integer)
LANGUAGE sql AS $f$
  SELECT o."ID", coalesce(oc."ID", 0),
         (concat_ws(' ', o."FirstName", o."LastName") || CASE WHEN oc."ID" IS NULL THEN '' ELSE ' / ' || concat_ws(' ', oc."FirstName", oc."LastName") END)::citext,
         coalesce(oc."IsDefault", false), o."IsDefault", o."AccessoryTypeID"
  FROM "Operator" o
  LEFT JOIN LATERAL (SELECT NULL::bigint AS "ID", NULL::citext AS "FirstName", NULL::citext AS "LastName", NULL::boolean AS "IsDefault"
                     UNION ALL
                     SELECT x."ID", x."FirstName", x."LastName", x."IsDefault" FROM "Occupant" x
                     WHERE x."OperatorID" = o."ID" AND NOT x."IsDelete") oc ON true
  WHERE o."CustomerID" = $1 AND NOT o."IsDeleted"
  ORDER BY o."IsDefault" DESC, o."ID", oc."ID" NULLS FIRST
$f$;

-- Occupants of a customer's operators whose name (first, last or both) contains the text.
DROP FUNCTION IF EXISTS "GetOccupantBySearch"(citext, bigint);
CREATE FUNCTION "GetOccupantBySearch"("SearchText" citext, "CustomerID" bigint)
RETURNS TABLE ("OccupantName" citext, "OperatorID" bigint, "OccupantID" bigint, "CustomerID" bigint, "OperatorName" citext, "CustomerName" citext)
LANGUAGE sql AS $f$
  SELECT concat_ws(' ', oc."FirstName", oc."LastName")::citext, o."ID", oc."ID", o."CustomerID",
         concat_ws(' ', o."FirstName", o."LastName")::citext, concat_ws(' ', c."FirstName", c."LastName")::citext
  FROM "Occupant" oc
  JOIN "Operator" o ON o."ID" = oc."OperatorID" AND NOT o."IsDeleted"
  LEFT JOIN "Customer" c ON c."ID" = o."CustomerID"
  WHERE NOT oc."IsDelete" AND o."CustomerID" = $2
    AND concat_ws(' ', oc."FirstName", oc."MiddleName", oc."LastName")::citext LIKE '%' || coalesce($1, '') || '%'
  ORDER BY oc."FirstName", oc."LastName", oc."ID"
$f$;

-- The destinations the app offers: undeleted rental sites shown for reservations, by category and name.
DROP FUNCTION IF EXISTS "GetAllDestination"();
CREATE FUNCTION "GetAllDestination"()
RETURNS TABLE ("ID" integer, "LocationName" citext, "CategoryName" citext, "IsTwentyFourBySevenAvailability" boolean)
LANGUAGE sql AS $f$
  SELECT l."ID", l."LocationName", coalesce(c."CategoryName", ''), l."IsTwentyFourBySevenAvailability"
  FROM "Location" l LEFT JOIN "LocationCategory" c ON c."ID" = l."LocationCategoryID" AND NOT c."IsDeleted"
  WHERE NOT l."IsDeleted" AND l."LocationTypeID" = 1 AND l."IsDisplayOnReservationPortal"
  ORDER BY c."CategoryName" NULLS LAST, l."LocationName"
$f$;

-- The device types a location rents (its "device" restrictions), in the location's display sequence.
DROP FUNCTION IF EXISTS "GetRestrictedDeviceDetailByLocationID"(integer);
CREATE FUNCTION "GetRestrictedDeviceDetailByLocationID"("LocationID" integer)
RETURNS TABLE ("ID" integer, "DeviceTypeName" citext)
LANGUAGE sql AS $f$
  SELECT d."ID", d."DeviceTypeName"
  FROM "LocationRestriction" r JOIN "DeviceType" d ON d."ID" = r."RestrictedFor"
  WHERE r."LocationID" = $1 AND r."RestrictedType" = 'device' AND NOT d."IsDeleted"
  ORDER BY r."DisplaySequence", d."DeviceTypeName"
$f$;

-- The accessory types a location rents (its "accessory" restrictions).
DROP FUNCTION IF EXISTS "GetRestrictedAccessoryByLocationID"(integer);
CREATE FUNCTION "GetRestrictedAccessoryByLocationID"("LocationID" integer)
RETURNS TABLE ("ID" integer, "AccessoryTypeName" citext)
LANGUAGE sql AS $f$
  SELECT a."ID", a."AccessoryTypeName"
  FROM "LocationRestriction" r JOIN "AccessoryType" a ON a."ID" = r."RestrictedFor"
  WHERE r."LocationID" = $1 AND r."RestrictedType" = 'accessory' AND NOT a."IsDeleted"
  ORDER BY r."DisplaySequence", a."AccessoryTypeName"
$f$;

-- The accessory types that go with a device type and that the location rents.
DROP FUNCTION IF EXISTS "GetRestrictedAccessoryByDeviceType"(integer, integer);
CREATE FUNCTION "GetRestrictedAccessoryByDeviceType"("DeviceTypeID" integer, "LocationID" integer)
RETURNS TABLE ("ID" integer, "AccessoryTypeName" citext)
LANGUAGE sql AS $f$
  SELECT a."ID", a."AccessoryTypeName"
  FROM "AccessoryTypeRestriction" t
  JOIN "AccessoryType" a ON a."ID" = t."AccessoryTypeID"
  JOIN "LocationRestriction" r ON r."RestrictedFor" = a."ID" AND r."RestrictedType" = 'accessory' AND r."LocationID" = $2
  WHERE t."DeviceTypeID" = $1 AND NOT a."IsDeleted"
  ORDER BY r."DisplaySequence", a."AccessoryTypeName"
$f$;

-- The device catalogue of a location: the device types it rents with their image and the regular and
-- company price texts set for the location.
DROP FUNCTION IF EXISTS "GetDeviceByLocationID"(integer);
CREATE FUNCTION "GetDeviceByLocationID"("LocationID" integer)
RETURNS TABLE ("DeviceTypeID" integer, "DeviceTypeName" citext, "ItemImagePath" citext, "CompPriceDescription" citext, "RegularPriceDescription" citext)
LANGUAGE sql AS $f$
  SELECT d."ID", d."DeviceTypeName", d."ItemImagePath",
         coalesce(p."CompPriceDescription", ''), coalesce(p."RegularPriceDescription", r."LocationPriceDescription", '')
  FROM "LocationRestriction" r
  JOIN "DeviceType" d ON d."ID" = r."RestrictedFor"
  LEFT JOIN LATERAL (SELECT * FROM "BillingProfilePriceDescription" x WHERE x."DeviceTypeID" = d."ID" AND x."LocationID" = $1 ORDER BY x."ID" LIMIT 1) p ON true
  WHERE r."LocationID" = $1 AND r."RestrictedType" = 'device' AND NOT d."IsDeleted"
  ORDER BY r."DisplaySequence", d."DeviceTypeName"
$f$;

-- The styles (models) of a device type in the active inventory of a rental site, its sibling sites and
-- their parent location.
DROP FUNCTION IF EXISTS "GetDeviceStyleByLocationNDeviceTypeID"(integer, integer);
CREATE FUNCTION "GetDeviceStyleByLocationNDeviceTypeID"("LocationID" integer, "DeviceTypeID" integer)
RETURNS TABLE ("ModelOfItem" citext)
LANGUAGE sql AS $f$
  SELECT DISTINCT i."ModelOfItem"
  FROM "Inventory" i
  WHERE NOT i."IsDeleted" AND i."IsActive" AND i."EquipmentType" AND i."DeviceTypeID" = $2
    AND (i."LocationID" = $1
         OR i."LocationID" IN (SELECT c."ParentLocationID" FROM "LocationConfiguration" c WHERE c."RentalSiteLocationID" = $1)
         OR i."LocationID" IN (SELECT s."RentalSiteLocationID" FROM "LocationConfiguration" s JOIN "LocationConfiguration" c
                                ON c."ParentLocationID" = s."ParentLocationID" WHERE c."RentalSiteLocationID" = $1))
  ORDER BY 1
$f$;
