-- Stored functions of the company account and compor pages.

-- Company accounts, searched by name, email, phone, PO number or associated company.
DROP FUNCTION IF EXISTS "GetAccountDetail"(citext, integer, integer, citext, citext, citext);
CREATE FUNCTION "GetAccountDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext, "SearchText" citext)
RETURNS TABLE ("ID" bigint, "AccountName" citext, "Email" citext, "Phone" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT c."ID", c."AccountName", c."CompanyEmail" AS "Email", c."OfficePhoneNumber" AS "Phone", c."PONumber", c."AssociatedCompany"
    FROM "Company" c
    WHERE NOT c."IsDeleted"
      AND (coalesce($1, '') = '' OR c."AccountName" LIKE '%' || $1 || '%' OR c."CompanyEmail" LIKE '%' || $1 || '%'
           OR c."OfficePhoneNumber" LIKE '%' || $1 || '%' OR c."PONumber" LIKE '%' || $1 || '%' OR c."AssociatedCompany" LIKE '%' || $1 || '%') $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING "SearchText";
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT "ID", "AccountName", "Email", "Phone" FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'AccountName', 'Email', 'Phone'], 'AccountName')
      || ' LIMIT $2 OFFSET $2 * $3' USING "SearchText", "PageSize", "PageIndex";
  END IF;
END $f$;

-- The company search popup: accounts whose name or PO number holds the text, all of them for a super admin,
-- else those whose destination is one of LocationIDs (a comma list).
DROP FUNCTION IF EXISTS "GetCompanySearchDetail"(citext, boolean, citext);
CREATE FUNCTION "GetCompanySearchDetail"("SearchText" citext, "IsSuperAdmin" boolean, "LocationIDs" citext)
RETURNS TABLE ("ID" bigint, "AccountName" citext, "Address" citext, "TaxRate" numeric, "PONumber" citext)
LANGUAGE sql AS $f$
  SELECT c."ID", c."AccountName",
         nullif(concat_ws(', ', nullif(c."Address1", ''), nullif(c."Address2", ''), nullif(c."City", ''),
                          coalesce(s."Abbreviation", nullif(c."OtherState", '')), nullif(c."Zip", '')), '')::citext,
         c."TaxRate", c."PONumber"
  FROM "Company" c LEFT JOIN "State" s ON s."ID" = c."StateID"
  WHERE NOT c."IsDeleted"
    AND (c."AccountName" LIKE '%' || $1 || '%' OR c."PONumber" LIKE '%' || $1 || '%')
    AND (coalesce($2, false) OR c."LocationID" IN (SELECT "SplitIDs"($3)))
  ORDER BY c."AccountName"
$f$;

-- Compors with their assigned accounts, searched by name, email, cell, associated company or account.
DROP FUNCTION IF EXISTS "GetComporDetail"(citext, integer, integer, citext, citext, citext);
CREATE FUNCTION "GetComporDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext, "SearchText" citext)
RETURNS TABLE ("ComporID" bigint, "InActive" boolean, "AccountName" citext, "FullName" citext, "AssociatedCompanyName" citext, "UserAccessLevelText" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT * FROM (
      SELECT p."ID" AS "ComporID", coalesce(p."InActive", false) AS "InActive",
             (SELECT string_agg(c."AccountName", ', ' ORDER BY c."AccountName") FROM "ComporAccountDetail" cad
               JOIN "Company" c ON c."ID" = cad."CompanyID" WHERE cad."ComporID" = p."ID" AND NOT c."IsDeleted")::citext AS "AccountName",
             concat_ws(' ', p."FirstName", p."LastName")::citext AS "FullName",
             p."AssociatedCompanyName", a."UserAccessLevelText", p."FirstName", p."EmailAddress", p."CellNumber"
      FROM "Compor" p JOIN "UserAccessLevel" a ON a."ID" = p."UserAccessLevelID"
      WHERE NOT p."IsDeleted") r
    WHERE coalesce($1, '') = '' OR r."FullName" LIKE '%' || $1 || '%' OR r."EmailAddress" LIKE '%' || $1 || '%'
       OR r."CellNumber" LIKE '%' || $1 || '%' OR r."AssociatedCompanyName" LIKE '%' || $1 || '%' OR r."AccountName" LIKE '%' || $1 || '%' $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING "SearchText";
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT "ComporID", "InActive", "AccountName", "FullName", "AssociatedCompanyName", "UserAccessLevelText" FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ComporID', 'InActive', 'AccountName', 'FullName', 'FirstName', 'AssociatedCompanyName', 'UserAccessLevelText'], 'AssociatedCompanyName')
      || ', "FullName" LIMIT $2 OFFSET $2 * $3' USING "SearchText", "PageSize", "PageIndex";
  END IF;
END $f$;

-- Deletes a compor (soft delete).
DROP FUNCTION IF EXISTS "DeleteCompor"(integer);
CREATE FUNCTION "DeleteCompor"("ComporID" integer)
RETURNS void
LANGUAGE sql AS $f$
  UPDATE "Compor" SET "IsDeleted" = true, "UpdatedDate" = now() WHERE "ID" = $1
$f$;

-- Order items, newest arrival first, of one of:
--   "Data"/"Count": a payor (CustomerID) at the rental sites LocationIDs (a comma list), one page / the count;
--   "DataComp"/"DataCompCount": a compor (CustomerID is the compor's ID) at those sites, one page / the count;
--   "Cash": all of a payor's own (not company) orders; "Comp": all of a company's (CustomerID is the company's ID).
-- FormatedOrderID as on the dashboard; the attestation columns are the order's latest attestation (EAID 0: none).
DROP FUNCTION IF EXISTS "GetCustomerOrderItemHistory"(citext, integer, integer, integer, citext);
CREATE FUNCTION "GetCustomerOrderItemHistory"("Mode" citext, "PageIndex" integer, "PageSize" integer, "CustomerID" integer, "LocationIDs" citext)
RETURNS TABLE ("ID" bigint, "EquipmentOrderID" bigint, "FormatedOrderID" citext, "DeviceTypeName" citext, "OperatorName" citext,
               "OperatorOccupantName" citext, "RecepientName" citext, "ArrivalDate" timestamp, "DepartureDate" timestamp,
               "LocationName" citext, "CreatedDate" timestamp, "IsCompanyOrder" boolean, "CardLastFourDigit" citext,
               "CardExpDate" timestamp, "CardTypeName" citext, "PayorStatus" boolean, "OperatorStatus" boolean, "ComporId" bigint,
               "SlipNumber" citext, "OriginalDepartureDate" timestamp, "IsPrimaryOrder" boolean, "IsDelete" boolean,
               "IsRefundCredit" boolean, "CapturePaymentTransactionDate" timestamp, "IsCreditBilled" boolean, "CreditTotal" numeric,
               "RequestPortal" integer, "PrimaryOrderId" bigint, "IsRefundCash" boolean, "CashTotal" numeric, "IsPOCharged" boolean,
               "IsDeclined" boolean, "IsReturned" boolean, "IsReturnImageUploaded" boolean, "EAID" bigint, "IsOnlineOrdered" boolean)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT d."ID", o."ID",
           (p."Prefix" || CASE WHEN coalesce(o."IsOnlineOrdered", false) THEN ' ' ELSE '' END || o."ID"
             || CASE WHEN o."IsPrimaryOrder" AND EXISTS (SELECT 1 FROM "EquipmentOrder" x WHERE x."PrimaryOrderId" = o."ID" AND NOT x."IsDeleted")
                     THEN coalesce(s.suffix, '')
                     WHEN NOT coalesce(o."IsPrimaryOrder", true) AND d."ExtensionNumber" > 0 THEN coalesce(s.suffix, '') || d."ExtensionNumber"
                     ELSE '' END)::citext,
           dt."DeviceTypeName",
           concat_ws(' ', op."FirstName", op."LastName")::citext,
           (concat_ws(' ', op."FirstName", op."LastName") || CASE WHEN oc."ID" IS NOT NULL THEN '</br>' || concat_ws(' ', oc."FirstName", oc."LastName") ELSE '' END)::citext,
           (CASE WHEN coalesce(o."IsCompanyOrder", false) THEN concat_ws(' ', cp."FirstName", cp."LastName")
                 ELSE concat_ws(' ', cu."FirstName", cu."LastName") END)::citext,
           d."ArrivalDate", d."DepartureDate", l."LocationName", o."CreatedDate", coalesce(o."IsCompanyOrder", false),
           coalesce(app."CardLastFourDigit", ''), app."CardExpDate", ct."CardTypeName", ea."PayorStatus", ea."OperatorStatus", d."ComporID",
           d."SlipNumber", d."OriginalDepartureDate", o."IsPrimaryOrder", (d."IsDeleted" OR o."IsDeleted"),
           o."IsRefundCredit", o."CapturePaymentTransactionDate", o."IsCreditBilled", o."CreditTotal",
           ea."RequestPortal", o."PrimaryOrderId", o."IsRefundCash", o."CashTotal", o."IsPOCharged",
           o."IsDeclined", d."Returned", o."ReturnedImage", coalesce(ea."EAID", 0), coalesce(o."IsOnlineOrdered", false)
    FROM "EquipmentOrderDetail" d
    JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
    JOIN "OrderPrefix" p ON p."ID" = o."OrderPrefixID"
    LEFT JOIN (SELECT min(x."Prefix") AS suffix FROM "OrderPrefix" x WHERE x."PrefixType" = 'Suffix') s ON true
    LEFT JOIN LATERAL (SELECT * FROM "ElectronicAttestation" e WHERE e."OrderID" = o."ID" ORDER BY e."EAID" DESC LIMIT 1) ea ON true
    LEFT JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
    LEFT JOIN "Operator" op ON op."ID" = d."OperatorID"
    LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
    LEFT JOIN "Customer" cu ON cu."ID" = o."CustomerID"
    LEFT JOIN "Compor" cp ON cp."ID" = d."ComporID"
    LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
    LEFT JOIN "AuthorizedPaymentProfile" app ON app."ID" = o."CapturePaymentProfileID"
    LEFT JOIN "CardType" ct ON ct."ID" = app."CardTypeID"
    WHERE CASE
            WHEN $1 IN ('Data', 'Count') THEN (o."CustomerID" = $2 OR d."CustomerID" = $2) AND o."PickupLocationID" IN (SELECT "SplitIDs"($3))
            WHEN $1 IN ('DataComp', 'DataCompCount') THEN d."ComporID" = $2 AND o."PickupLocationID" IN (SELECT "SplitIDs"($3))
            WHEN $1 = 'Cash' THEN o."CustomerID" = $2 AND NOT coalesce(o."IsCompanyOrder", false)
            WHEN $1 = 'Comp' THEN o."CompanyID" = $2 AND coalesce(o."IsCompanyOrder", false)
            ELSE false
          END $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING "Mode"::text, "CustomerID"::bigint, "LocationIDs"::text;
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" IN ('Data', 'DataComp') THEN
    RETURN QUERY EXECUTE q || ' ORDER BY d."ArrivalDate" DESC, d."ID" DESC LIMIT $4 OFFSET $4 * $5'
      USING "Mode"::text, "CustomerID"::bigint, "LocationIDs"::text, "PageSize", "PageIndex";
  ELSIF "Mode" IN ('Cash', 'Comp') THEN
    RETURN QUERY EXECUTE q || ' ORDER BY d."ArrivalDate" DESC, d."ID" DESC' USING "Mode"::text, "CustomerID"::bigint, "LocationIDs"::text;
  END IF;
END $f$;
