-- Stored functions behind the function imports of the operator and sign-on-file pages (SearchOperator,
-- OperatorSignatureByLocation), and the late return SMS template of CustomerOrderHistory. Re-runnable.
-- GetOccupantBySearch (SearchOccupant) is in 21-api.sql, GetCustomerOrderItemHistory (CustomerOrderHistory)
-- in 13-accounts.sql.

-- The rental sites a back-office user works with, as LocationEntity.GetAllAccessibleRentalLocationByUserID
-- finds them: all of them for a super admin, the assigned ones for site admins and users, else those under
-- the user's parent location (a driver's parental locations).
DROP FUNCTION IF EXISTS "UserRentalSiteIDs"(bigint, boolean);
CREATE FUNCTION "UserRentalSiteIDs"(user_id bigint, is_super_admin boolean) RETURNS SETOF integer
LANGUAGE sql STABLE AS $f$
  SELECT l."ID" FROM "Location" l
  WHERE l."LocationTypeID" = 1 AND NOT l."IsDeleted"
    AND (coalesce(is_super_admin, false)
      OR EXISTS (SELECT 1 FROM "User" u WHERE u."ID" = user_id AND u."UserAccessLevelID" = 1)
      OR l."ID" IN (SELECT ra."RentalSiteLocationID" FROM "UserRentalSiteAssignment" ra JOIN "User" u ON u."ID" = ra."UserID"
                    WHERE ra."UserID" = user_id AND u."UserAccessLevelID" IN (2, 3))
      OR l."ID" IN (SELECT lc."RentalSiteLocationID" FROM "LocationConfiguration" lc JOIN "User" u ON u."ID" = user_id
                    WHERE u."UserAccessLevelID" NOT IN (1, 2, 3, 4) AND lc."ParentLocationID" = u."ParentLocationID"
                       OR u."UserAccessLevelID" = 4 AND lc."ParentLocationID" IN (SELECT dm."ParentalLocationId" FROM "DriverParentalLocationMapping" dm
                                                                                 WHERE dm."DriverId" = user_id)))
$f$;

-- Operators by their name, their occupants' names, their payor's name or their cell number, in name order.
DROP FUNCTION IF EXISTS "GetOperatorBySearch"(citext);
CREATE FUNCTION "GetOperatorBySearch"("SearchText" citext)
RETURNS TABLE ("OperatorName" citext, "OccupantList" citext, "CellNumber" citext, "ID" bigint, "SigOnFile" citext, "CustomerName" citext)
LANGUAGE sql AS $f$
  SELECT r."OperatorName", r."OccupantList", r."CellNumber", r."ID", r."SigOnFile", r."CustomerName"
  FROM (
    SELECT concat_ws(' ', o."FirstName", nullif(o."MiddleName", ''), o."LastName")::citext AS "OperatorName",
           (SELECT string_agg(concat_ws(' ', oc."FirstName", oc."LastName"), ', ' ORDER BY oc."ID") FROM "Occupant" oc
             WHERE oc."OperatorID" = o."ID" AND NOT oc."IsDelete")::citext AS "OccupantList",
           coalesce(o."CellNumber", '')::citext AS "CellNumber", o."ID",
           (CASE WHEN o."IsSignOnFile" OR EXISTS (SELECT 1 FROM "OperatorSignOnFile" s WHERE s."OperatorID" = o."ID" AND NOT s."IsDeleted")
                 THEN 'Yes' ELSE 'No' END)::citext AS "SigOnFile",
           nullif(concat_ws(' ', c."FirstName", c."LastName"), '')::citext AS "CustomerName"
    FROM "Operator" o LEFT JOIN "Customer" c ON c."ID" = o."CustomerID"
    WHERE NOT o."IsDeleted") r
  WHERE r."OperatorName" LIKE '%' || $1 || '%' OR r."OccupantList" LIKE '%' || $1 || '%'
     OR r."CustomerName" LIKE '%' || $1 || '%' OR r."CellNumber" LIKE '%' || $1 || '%'
  ORDER BY r."OperatorName", r."ID"
$f$;

-- An operator's sign-on files, newest sign date first: their locations, the locations' companies and the
-- device types signed for. A super admin sees all of them, others those with a location at their rental sites.
DROP FUNCTION IF EXISTS "AssociatedCompanySignOnFileData"(bigint, boolean, bigint);
CREATE FUNCTION "AssociatedCompanySignOnFileData"("OperatorID" bigint, "IsSuperAdmin" boolean, "UserID" bigint)
RETURNS TABLE ("SignDate" citext, "LocationName" citext, "AssociatedCompany" citext, "OperatorID" bigint, "ID" integer, "DeviceTypeShortNameList" citext)
LANGUAGE sql AS $f$
  SELECT to_char(s."SignOnDate", 'MM/DD/YYYY')::citext,
         coalesce((SELECT string_agg(DISTINCT l."LocationName", ', ') FROM "SignOnFileLocation" sl JOIN "Location" l ON l."ID" = sl."LocationID"
                    WHERE sl."OperatorSignOnFileID" = s."ID"), '')::citext,
         (SELECT string_agg(DISTINCT l."AssociatedCompany", ', ') FROM "SignOnFileLocation" sl JOIN "Location" l ON l."ID" = sl."LocationID"
           WHERE sl."OperatorSignOnFileID" = s."ID")::citext,
         s."OperatorID", s."ID",
         (SELECT string_agg(DISTINCT d."DeviceTypeShortName", ', ') FROM "SignOnFileLocation" sl JOIN "DeviceType" d ON d."ID" = sl."DeviceTypeID"
           WHERE sl."OperatorSignOnFileID" = s."ID")::citext
  FROM "OperatorSignOnFile" s
  WHERE s."OperatorID" = $1 AND NOT s."IsDeleted"
    AND ($2 OR EXISTS (SELECT 1 FROM "SignOnFileLocation" sl WHERE sl."OperatorSignOnFileID" = s."ID"
                        AND sl."LocationID" IN (SELECT "UserRentalSiteIDs"($3, $2))))
  ORDER BY s."SignOnDate" DESC NULLS LAST, s."ID" DESC
$f$;

-- The rental sites the user may sign an operator on for, marked where the sign-on file already has them.
DROP FUNCTION IF EXISTS "OperatorSignOnFileLocationData"(bigint, boolean, bigint, integer);
CREATE FUNCTION "OperatorSignOnFileLocationData"("OperatorID" bigint, "IsSuperAdmin" boolean, "UserID" bigint, "OperatorSignOnFileID" integer)
RETURNS TABLE ("LocationName" citext, "isOperatorMappedWithLocation" boolean, "RentalSiteLocationID" integer, "AssociatedCompany" citext)
LANGUAGE sql AS $f$
  SELECT l."LocationName",
         EXISTS (SELECT 1 FROM "SignOnFileLocation" sl WHERE sl."OperatorSignOnFileID" = $4 AND sl."LocationID" = l."ID"),
         l."ID", l."AssociatedCompany"
  FROM "Location" l
  WHERE l."ID" IN (SELECT "UserRentalSiteIDs"($3, $2))
  ORDER BY l."LocationName"
$f$;

-- The device types offered (LocationRestriction "device") at each of the locations (a comma list), marked
-- where the sign-on file has that location and device type.
DROP FUNCTION IF EXISTS "SignOnFileDeviceMappingRevised"(citext, integer);
CREATE FUNCTION "SignOnFileDeviceMappingRevised"("LocationIDs" citext, "OperatorSignOnFileID" integer)
RETURNS TABLE ("RentalLocationID" integer, "DeviceTypeID" integer, "DeviceTypeName" citext, "isDeviceEnable" boolean, "isDeviceMapped" boolean)
LANGUAGE sql AS $f$
  SELECT lr."LocationID", d."ID", d."DeviceTypeName", true,
         EXISTS (SELECT 1 FROM "SignOnFileLocation" sl WHERE sl."OperatorSignOnFileID" = $2 AND sl."LocationID" = lr."LocationID" AND sl."DeviceTypeID" = d."ID")
  FROM "LocationRestriction" lr JOIN "DeviceType" d ON d."ID" = lr."RestrictedFor"
  WHERE lower(lr."RestrictedType") = 'device' AND NOT d."IsDeleted" AND lr."LocationID" IN (SELECT "SplitIDs"($1))
  ORDER BY lr."LocationID", lr."DisplaySequence", d."DeviceTypeName"
$f$;

-- Sets a sign-on file's locations and device types to those of the string, a comma list of
-- "LocationID-DeviceTypeID" pairs. Others than a super admin change only their own rental sites.
DROP FUNCTION IF EXISTS "SignOnFileDeviceOperation"(citext, integer, boolean, bigint);
CREATE FUNCTION "SignOnFileDeviceOperation"("LocationWiseDeviceIDString" citext, "OperatorSignOnFileID" integer, "IsSuperAdmin" boolean, "UserID" bigint)
RETURNS void
LANGUAGE sql AS $f$
  DELETE FROM "SignOnFileLocation" sl
  WHERE sl."OperatorSignOnFileID" = $2 AND sl."LocationID" IN (SELECT "UserRentalSiteIDs"($4, $3));
  INSERT INTO "SignOnFileLocation" ("OperatorSignOnFileID", "LocationID", "DeviceTypeID")
  SELECT $2, p.location_id, p.device_type_id
  FROM (SELECT split_part(trim(x), '-', 1)::integer AS location_id, split_part(trim(x), '-', 2)::integer AS device_type_id
        FROM unnest(string_to_array($1, ',')) x WHERE trim(x) <> '') p
  WHERE p.location_id IN (SELECT "UserRentalSiteIDs"($4, $3));
$f$;

-- How many of a sign-on file's locations are not among the user's rental sites.
DROP FUNCTION IF EXISTS "CountNonRentalSingOnLocaionByUserID"(integer, bigint);
CREATE FUNCTION "CountNonRentalSingOnLocaionByUserID"("OperatorSignOnFileID" integer, "UserID" bigint)
RETURNS TABLE ("Count" integer)
LANGUAGE sql AS $f$
  SELECT count(DISTINCT sl."LocationID")::integer FROM "SignOnFileLocation" sl
  WHERE sl."OperatorSignOnFileID" = $1 AND sl."LocationID" NOT IN (SELECT "UserRentalSiteIDs"($2, false))
$f$;

-- Marks a sign-on file deleted.
DROP FUNCTION IF EXISTS "DeleteOperatorSignOnFile"(integer);
CREATE FUNCTION "DeleteOperatorSignOnFile"("OperatorSignOnFileID" integer)
RETURNS void
LANGUAGE sql AS $f$
  UPDATE "OperatorSignOnFile" SET "IsDeleted" = true, "UpdatedDate" = now() WHERE "ID" = $1
$f$;

-- The late return SMS (ReceiptTemplate code 26) of OrderNotificationEntity.ManualLateOrderNotification.
INSERT INTO "ReceiptTemplate" ("TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT 'Late Return Notification',
       'Your rental of order ##OrderId## was due back on ##DepartureDate## at ##DepartureTime##. Please return it: ##ReturnRentalDeviceURL## or extend it: ##OrderExtensionURL##',
       26, now(), false
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" WHERE "TemplateCode" = 26);
