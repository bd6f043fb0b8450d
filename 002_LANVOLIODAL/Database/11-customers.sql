-- Stored functions behind the function imports of the customer (payor) pages: ListCustomer, AddCustomer,
-- AddNewCustomer, SearchCustomer and changeCustomerPassword. Re-runnable.

-- true when another undeleted customer has the same first, middle and last name (an empty middle name
-- matches a missing one).
DROP FUNCTION IF EXISTS "IsDuplicateCustomerName"(citext, citext, citext, bigint);
CREATE FUNCTION "IsDuplicateCustomerName"("FirstName" citext, "MiddleName" citext, "LastName" citext, "ID" bigint)
RETURNS TABLE ("IsDuplicate" boolean)
LANGUAGE sql AS $f$
  SELECT EXISTS (SELECT 1 FROM "Customer" c
                 WHERE NOT c."IsDeleted" AND c."ID" <> coalesce($4, 0) AND c."FirstName" = trim($1)
                   AND coalesce(c."MiddleName", '') = coalesce(trim($2), '') AND c."LastName" = trim($3))
$f$;

-- Payors for the search popup and the mobile search: by name, alternate name, operator or occupant
-- name, phone or email, in name order.
DROP FUNCTION IF EXISTS "GetCustomerSearchDetail"(citext);
CREATE FUNCTION "GetCustomerSearchDetail"("SearchText" citext)
RETURNS TABLE ("ID" bigint, "IsBlacklisted" boolean, "CustomerName" citext, "AlternateName" citext, "OperatorList" citext,
               "OccupantList" citext, "BillAddress" citext, "ShipAddress" citext, "CellNumber" citext)
LANGUAGE sql AS $f$
  SELECT r."ID", r."IsBlacklisted", r."CustomerName", r."AlternateName", r."OperatorList", r."OccupantList",
         r."BillAddress", r."ShipAddress", r."CellNumber"
  FROM (
    SELECT c."ID", c."IsBlacklisted",
           concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName")::citext AS "CustomerName",
           nullif(concat_ws(' ', c."AlterFirstName", c."AlterLastName"), '')::citext AS "AlternateName",
           (SELECT string_agg(concat_ws(' ', o."FirstName", o."LastName"), ', ' ORDER BY o."ID") FROM "Operator" o
             WHERE o."CustomerID" = c."ID" AND NOT o."IsDeleted")::citext AS "OperatorList",
           (SELECT string_agg(concat_ws(' ', oc."FirstName", oc."LastName"), ', ' ORDER BY oc."ID") FROM "Occupant" oc
             JOIN "Operator" o ON o."ID" = oc."OperatorID" WHERE o."CustomerID" = c."ID" AND NOT o."IsDeleted" AND NOT oc."IsDelete")::citext AS "OccupantList",
           nullif(concat_ws(', ', nullif(c."BillAddress1", ''), nullif(c."BillAddress2", ''), nullif(c."BillCity", ''),
                            coalesce(bs."Abbreviation", nullif(c."OtherBillState", '')), nullif(c."BillZip", '')), '')::citext AS "BillAddress",
           nullif(concat_ws(', ', nullif(c."ShipAddress1", ''), nullif(c."ShipAddress2", ''), nullif(c."ShipCity", ''),
                            coalesce(ss."Abbreviation", nullif(c."OtherShipState", '')), nullif(c."ShipZip", '')), '')::citext AS "ShipAddress",
           c."CellNumber", c."HomeNumber", c."EmailAddress"
    FROM "Customer" c LEFT JOIN "State" bs ON bs."ID" = c."BillStateID" LEFT JOIN "State" ss ON ss."ID" = c."ShipStateID"
    WHERE NOT c."IsDeleted") r
  WHERE r."CustomerName" LIKE '%' || $1 || '%' OR r."AlternateName" LIKE '%' || $1 || '%' OR r."OperatorList" LIKE '%' || $1 || '%'
     OR r."OccupantList" LIKE '%' || $1 || '%' OR r."CellNumber" LIKE '%' || $1 || '%' OR r."HomeNumber" LIKE '%' || $1 || '%'
     OR r."EmailAddress" LIKE '%' || $1 || '%'
  ORDER BY r."CustomerName", r."ID"
$f$;

-- The mobile search's short list: the payors GetCustomerSearchDetail finds, with their ID, name and blacklist mark.
DROP FUNCTION IF EXISTS "GetCustomerSearchShortDetail"(citext);
CREATE FUNCTION "GetCustomerSearchShortDetail"("SearchText" citext)
RETURNS TABLE ("ID" bigint, "CustomerName" citext, "IsBlacklisted" boolean)
LANGUAGE sql AS $f$
  SELECT s."ID", s."CustomerName", s."IsBlacklisted" FROM "GetCustomerSearchDetail"($1) s ORDER BY s."CustomerName", s."ID"
$f$;

-- Gives the customer the password only while it has none.
DROP FUNCTION IF EXISTS "changeCustomerPasswordWherePasswordIsNull"(bigint, citext);
CREATE FUNCTION "changeCustomerPasswordWherePasswordIsNull"("UserID" bigint, "Password" citext)
RETURNS void
LANGUAGE sql AS $f$
  UPDATE "Customer" SET "Password" = $2 WHERE "ID" = $1 AND "Password" IS NULL
$f$;

-- Device types the signed-in user may give an operator: all of them for a super admin, else those
-- offered (LocationRestriction "device") at the user's rental sites: the assigned ones, those under
-- the user's parent location and, for a driver, those under the driver's parental locations.
DROP FUNCTION IF EXISTS "OperatorAccessibleDeviceList"(boolean, boolean, bigint);
CREATE FUNCTION "OperatorAccessibleDeviceList"("IsDriver" boolean, "IsSuperAdmin" boolean, "UserID" bigint)
RETURNS TABLE ("DeviceTypeName" citext, "ID" integer)
LANGUAGE sql AS $f$
  SELECT d."DeviceTypeName", d."ID" FROM "DeviceType" d
  WHERE NOT d."IsDeleted"
    AND (coalesce($2, false) OR EXISTS (
      SELECT 1 FROM "LocationRestriction" lr
      WHERE lr."RestrictedFor" = d."ID" AND lower(lr."RestrictedType") = 'device'
        AND lr."LocationID" IN (
          SELECT ra."RentalSiteLocationID" FROM "UserRentalSiteAssignment" ra WHERE ra."UserID" = $3
          UNION SELECT lc."RentalSiteLocationID" FROM "LocationConfiguration" lc
                JOIN "User" u ON u."ParentLocationID" = lc."ParentLocationID" WHERE u."ID" = $3
          UNION SELECT lc."RentalSiteLocationID" FROM "LocationConfiguration" lc
                JOIN "DriverParentalLocationMapping" dm ON dm."ParentalLocationId" = lc."ParentLocationID"
                WHERE coalesce($1, false) AND dm."DriverId" = $3)))
  ORDER BY d."DeviceTypeName"
$f$;

-- Accessory types associated with the device type (AccessoryTypeRestriction).
DROP FUNCTION IF EXISTS "OperatorAccessibleAccessoryTypeList"(integer);
CREATE FUNCTION "OperatorAccessibleAccessoryTypeList"("DeviceTypeID" integer)
RETURNS TABLE ("AccessoryTypeName" citext, "ID" integer)
LANGUAGE sql AS $f$
  SELECT a."AccessoryTypeName", a."ID" FROM "AccessoryType" a
  WHERE NOT a."IsDeleted" AND EXISTS (SELECT 1 FROM "AccessoryTypeRestriction" r WHERE r."AccessoryTypeID" = a."ID" AND r."DeviceTypeID" = $1)
  ORDER BY a."AccessoryTypeName"
$f$;

-- Copies the existing operator's sign-on files, with their locations and device types, to the new operator.
DROP FUNCTION IF EXISTS "SetNewOperatorSignOnData"(bigint, bigint);
CREATE FUNCTION "SetNewOperatorSignOnData"("NewOperatorID" bigint, "ExistingOperatorID" bigint)
RETURNS void
LANGUAGE plpgsql AS $f$
DECLARE
  f record;
  new_id integer;
BEGIN
  FOR f IN SELECT * FROM "OperatorSignOnFile" s WHERE s."OperatorID" = "ExistingOperatorID" AND NOT s."IsDeleted" ORDER BY s."ID" LOOP
    INSERT INTO "OperatorSignOnFile" ("OperatorID", "SignOnDate", "CreatedBy", "CreatedDate", "IsDeleted")
    VALUES ("NewOperatorID", f."SignOnDate", f."CreatedBy", now(), false) RETURNING "ID" INTO new_id;
    INSERT INTO "SignOnFileLocation" ("OperatorSignOnFileID", "LocationID", "DeviceTypeID")
    SELECT new_id, l."LocationID", l."DeviceTypeID" FROM "SignOnFileLocation" l WHERE l."OperatorSignOnFileID" = f."ID";
  END LOOP;
END $f$;
