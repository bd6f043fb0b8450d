-- Settings, receipt templates and maintenance logs: the stored functions behind the function imports of
-- ListReceiptTemplate, AddReceiptTemplate, ListMaintenance and ListMaintenanceTemplate, and the rows those
-- pages and DefaultReceiptTemplate, LANVOLIOSetting and MaintenanceAddEdit need. Paged listings follow
-- 02-functions.sql.

-- The default receipt templates, each with the name a location gave its own copy (AddReceiptTemplate).
DROP FUNCTION IF EXISTS "GetAllActiveReceipttemplateWithLocation"(citext, citext, integer);
CREATE FUNCTION "GetAllActiveReceipttemplateWithLocation"("SortBy" citext, "SortOrder" citext, "LocationID" integer)
RETURNS TABLE ("ID" integer, "TemplateCode" integer, "TemplateName" citext)
LANGUAGE plpgsql AS $f$
BEGIN
  RETURN QUERY EXECUTE $q$
    SELECT * FROM (
      SELECT rt."ID", rt."TemplateCode", coalesce(lrt."TemplateName", rt."TemplateName") AS "TemplateName"
      FROM "ReceiptTemplate" rt
      LEFT JOIN LATERAL (SELECT x."TemplateName" FROM "LocationReceiptTemplate" x
                         WHERE x."LocationID" = $1 AND x."TemplateCode" = rt."TemplateCode" AND x."IsDeleted" IS NOT TRUE
                         ORDER BY x."ID" LIMIT 1) lrt ON true
      WHERE rt."IsDeleted" IS NOT TRUE) t $q$
    || "OrderBy"(CASE WHEN lower("SortBy") = 'fullname' THEN 'TemplateName' ELSE "SortBy" END, "SortOrder", ARRAY['ID', 'TemplateCode', 'TemplateName'], 'ID')
    USING "LocationID";
END $f$;

-- A location's own template of a code, or the default one while the location has none.
DROP FUNCTION IF EXISTS "ReceiptWithLocationTemplateContent"(integer, integer);
CREATE FUNCTION "ReceiptWithLocationTemplateContent"("LocationID" integer, "TemplateCode" integer)
RETURNS TABLE ("TemplateName" citext, "TemplateContent" citext)
LANGUAGE sql AS $f$
  SELECT * FROM (
    SELECT coalesce(x."TemplateName", rt."TemplateName"), x."TemplateContent" FROM "LocationReceiptTemplate" x
    LEFT JOIN "ReceiptTemplate" rt ON rt."TemplateCode" = x."TemplateCode" AND rt."IsDeleted" IS NOT TRUE
    WHERE x."LocationID" = $1 AND x."TemplateCode" = $2 AND x."IsDeleted" IS NOT TRUE
    UNION ALL
    (SELECT rt."TemplateName", rt."TemplateContent" FROM "ReceiptTemplate" rt
     WHERE rt."TemplateCode" = $2 AND rt."IsDeleted" IS NOT TRUE ORDER BY rt."ID" LIMIT 1)) t
  LIMIT 1
$f$;

-- Maintenance logs (FormType "FORM": held or completed, not templates) or templates ("TEMPLATE": one per
-- device type), of one parent location and device type (0 for all), with the text searched in the form
-- number, comment, creator, location and device type. Logs are those of the user's parent locations
-- unless the user is a super admin (drivers: the parent locations they are mapped to).
DROP FUNCTION IF EXISTS "GetMaintenanceDetail"(citext, citext, citext, integer, integer, bigint, bigint, bigint, citext, citext);
CREATE FUNCTION "GetMaintenanceDetail"("Mode" citext, "FormType" citext, "SearchText" citext, "PageIndex" integer, "PageSize" integer,
                                       "ParentLocationID" bigint, "DeviceTypeID" bigint, "LoginUserID" bigint, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("MaintenanceFormId" integer, "Name" citext, "Comment" citext, "AcknowledgeBy" citext, "AssignBy" bigint, "Status" integer,
               "DeviceTypeId" bigint, "ParentLocationId" bigint, "CreatedBy" bigint, "CreatedOn" citext, "UpdatedOn" citext, "UpdatedBy" bigint,
               "PDFContent" citext, "ReturnedToInventory" citext, "RemovedFromInventory" citext, "IsDefaultTemplate" boolean,
               "CreatedByName" citext, "ParentLocationName" citext, "DeviceType" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT * FROM (
      SELECT f."MaintenanceFormId", f."Name", f."Comment", f."AcknowledgeBy", f."AssignBy", f."Status", f."DeviceTypeId", f."ParentLocationId",
             f."CreatedBy", to_char(f."CreatedOn", 'MM/DD/YYYY HH12:MI AM')::citext AS "CreatedOn",
             to_char(f."UpdatedOn", 'MM/DD/YYYY HH12:MI AM')::citext AS "UpdatedOn", f."UpdatedBy", f."PDFContent",
             f."ReturnedToInventory", f."RemovedFromInventory", f."IsDefaultTemplate",
             concat_ws(' ', u."FirstName", u."LastName")::citext AS "CreatedByName", l."LocationName" AS "ParentLocationName",
             dt."DeviceTypeName" AS "DeviceType", f."CreatedOn" AS "CreatedOnTime", f."UpdatedOn" AS "UpdatedOnTime"
      FROM "MaintenanceForm" f
      LEFT JOIN "User" u ON u."ID" = f."CreatedBy"
      LEFT JOIN "Location" l ON l."ID" = f."ParentLocationId"
      LEFT JOIN "DeviceType" dt ON dt."ID" = f."DeviceTypeId"
      WHERE CASE WHEN upper($1) = 'TEMPLATE' THEN f."IsDefaultTemplate" IS TRUE
                 ELSE f."IsDefaultTemplate" IS NOT TRUE AND f."Status" > 0
                      AND (EXISTS (SELECT 1 FROM "User" lu WHERE lu."ID" = $5 AND lu."UserAccessLevelID" = 1)
                           OR f."ParentLocationId" IN (SELECT lu."ParentLocationID" FROM "User" lu WHERE lu."ID" = $5 AND lu."UserAccessLevelID" <> 4
                                                       UNION SELECT m."ParentalLocationId" FROM "DriverParentalLocationMapping" m WHERE m."DriverId" = $5)) END
        AND ($3 = 0 OR f."ParentLocationId" = $3) AND ($4 = 0 OR f."DeviceTypeId" = $4)) r
    WHERE coalesce($2, '') = '' OR r."Name" LIKE '%' || $2 || '%' OR r."Comment" LIKE '%' || $2 || '%' OR r."CreatedByName" LIKE '%' || $2 || '%'
       OR r."ParentLocationName" LIKE '%' || $2 || '%' OR r."DeviceType" LIKE '%' || $2 || '%' $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total
    USING "FormType", "SearchText", coalesce("ParentLocationID", 0), coalesce("DeviceTypeID", 0), "LoginUserID";
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT "MaintenanceFormId", "Name", "Comment", "AcknowledgeBy", "AssignBy", "Status", "DeviceTypeId", "ParentLocationId",
        "CreatedBy", "CreatedOn", "UpdatedOn", "UpdatedBy", "PDFContent", "ReturnedToInventory", "RemovedFromInventory", "IsDefaultTemplate",
        "CreatedByName", "ParentLocationName", "DeviceType" FROM (' || q || ') t'
      || "OrderBy"(CASE lower("SortBy") WHEN 'id' THEN 'MaintenanceFormId' WHEN 'createdon' THEN 'CreatedOnTime' WHEN 'updatedon' THEN 'UpdatedOnTime' ELSE "SortBy" END,
                   "SortOrder", ARRAY['MaintenanceFormId', 'Name', 'CreatedOnTime', 'UpdatedOnTime', 'CreatedByName', 'ParentLocationName', 'DeviceType'], 'MaintenanceFormId')
      || ', "MaintenanceFormId" LIMIT $6 OFFSET $6 * $7'
      USING "FormType", "SearchText", coalesce("ParentLocationID", 0), coalesce("DeviceTypeID", 0), "LoginUserID", "PageSize", "PageIndex";
  END IF;
END $f$;

-- The settings of LANVOLIOSetting (ServiceClass/LANVOLIOSettingLookUp): a state-issued ID or driver licence
-- is mandatory for cash and for comp rentals.
INSERT INTO "LANVOLIOSetting" ("Name", "Value")
SELECT t.name, '1' FROM (VALUES ('StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey'), ('StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey')) AS t(name)
WHERE NOT EXISTS (SELECT 1 FROM "LANVOLIOSetting" s WHERE s."Name" = t.name);

-- The document templates the code reads by ID: 16 the terms and conditions, 18 the check-out text,
-- 19 the training video text, 20 the rental agreement (16 and 20 are versioned when edited).
INSERT INTO "ReceiptTemplate" ("ID", "TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT t.id, t.name, t.content, t.code, now(), false
FROM (VALUES
  (16, 'Terms and Conditions', '<p>##PayorCheckBox## Payor ##PayorName## ##OperatorCheckBox## Operator ##OperatorName## ##PayorCompanyCheckBox## Company</p><p>The equipment is rented from ##CompanyName## and is returned in the condition it was received.</p>', 27),
  (18, 'Check Out', '<p>Please check the equipment with the rental associate before you leave.</p>', 28),
  (19, 'Training Video', '<p>Please watch the training video before you use the equipment.</p>', 29),
  (20, 'Rental Agreement', '<p>The renter agrees to operate the equipment safely and as ##CompanyName## has shown.</p>', 20)
) AS t(id, name, content, code)
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" r WHERE r."ID" = t.id OR r."TemplateCode" = t.code);
SELECT setval(pg_get_serial_sequence('"ReceiptTemplate"', 'ID'), greatest((SELECT max("ID") FROM "ReceiptTemplate"), 1));

-- The default receipt and mail templates of the TemplateCode enum (LANVOLIO.Utility), with the
-- placeholders the code fills; 18 and 19 come with the order pages.
INSERT INTO "ReceiptTemplate" ("TemplateName", "TemplateContent", "TemplateCode", "UpdatedDate", "IsDeleted")
SELECT t.name, t.content, t.code, now(), false
FROM (VALUES
  ('New Order Receipt', '<p>Dear ##Customer##,</p><p>Thank you for your order ##InvoiceNumber## (customer ##CustomerId##) with ##Merchant##. Your reward points: ##RewardPoints##.</p><p>##LANVOLIOTitle##</p>', 1),
  ('Order Confirmation', '<p>Dear ##Customer##,</p><p>Your order ##InvoiceNumber## with ##Merchant## is confirmed.</p>', 2),
  ('Generic Order Confirmation', '<p>Dear ##Customer##,</p><p>Your order ##InvoiceNumber## with ##Merchant## is confirmed.</p>', 3),
  ('Kiosk Order', '<p>Dear ##Customer##,</p><p>Your kiosk order ##InvoiceNumber## (customer ##CustomerId##) with ##Merchant##:</p>##OrderItemsDetailWithOperator##<p>##LANVOLIOTitle##</p>', 4),
  ('Multiple Order Information', '<p>Dear ##Customer##,</p><p>Your orders ##InvoiceNumber## (customer ##CustomerId##) with ##Merchant##. Your reward points: ##RewardPoints##.</p><p>##LANVOLIOTitle##</p>', 5),
  ('Order Information (less than 50 miles)', '<p>Dear ##Customer##,</p><p>Your orders ##InvoiceNumber## (customer ##CustomerId##) with ##Merchant##. Your reward points: ##RewardPoints##.</p><p>##LANVOLIOTitle##</p>', 6),
  ('Compor Order', '<p>Dear ##ComporName## (##ComporEmailAddress##),</p><p>The order ##InvoiceNumber## for ##Customer## with ##Merchant## is placed.</p>', 7),
  ('MMS Order', '<p>Your order with ##Merchant##.</p>', 8),
  ('MMS Without Order', '<p>Your rental with ##Merchant##.</p>', 9),
  ('Refund', '<p>Dear ##Customer##,</p><p>The refund of order ##InvoiceNumber## (customer ##CustomerId##) from ##Merchant##:</p>##OrderItemsDetailWithOperator##<p>Your reward points: ##RewardPoints##.</p><p>##LANVOLIOTitle##</p>', 10),
  ('Order Refund', '<p>Dear ##Customer##,</p><p>Order ##InvoiceNumber## (customer ##CustomerId##) with ##Merchant## is refunded:</p>##OrderItemsDetailWithOperator##<p>Your reward points: ##RewardPoints##.</p><p>##LANVOLIOTitle##</p>', 11),
  ('Generic Refund Order Confirmation', '<p>Dear ##Customer##,</p><p>The refund of order ##InvoiceNumber## (customer ##CustomerId##) with ##Merchant## is confirmed:</p>##OrderItemsDetailWithOperator##<p>Your reward points: ##RewardPoints##.</p><p>##LANVOLIOTitle##</p>', 12),
  ('Refund Order Confirmation', '<p>Dear ##Customer##,</p><p>The refund of order ##InvoiceNumber## (customer ##CustomerId##) with ##Merchant## is confirmed:</p>##OrderItemsDetailWithOperator##<p>Your reward points: ##RewardPoints##.</p><p>##LANVOLIOTitle##</p>', 13),
  ('Customer Scooter Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p><p>Delivery fee: ##DeliveryFee## Transaction: ##CaptureTransID##</p>', 32),
  ('Customer Wheelchair Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p><p>Delivery fee: ##DeliveryFee## Transaction: ##CaptureTransID##</p>', 33),
  ('Customer Power Wheelchair Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p><p>Delivery fee: ##DeliveryFee## Transaction: ##CaptureTransID##</p>', 34),
  ('Customer Generic Device Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p><p>Delivery fee: ##DeliveryFee## Transaction: ##CaptureTransID##</p>', 35),
  ('Company Scooter Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p>', 36),
  ('Company Wheelchair Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p>', 37),
  ('Company Power Wheelchair Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p>', 38),
  ('Company Generic Device Receipt', '<p>Receipt of order ##OrderID## of ##CurrentDate##</p><p>Bill to: ##BillTo##</p><p>##DeviceTypeName## (##RentalType##) at ##Location## for ##OperatorName##</p>', 39),
  ('Rush Delay Notification', 'Your rental is delayed. We are sorry for the wait.', 40),
  ('Manual Notification', 'A message about your rental.', 41),
  ('Resend Record', 'Your rental record is sent again.', 42),
  ('Re-Read Record', 'Please read your rental record again.', 43),
  ('Resend Attestation', 'Please sign your electronic attestation.', 44)
) AS t(name, content, code)
WHERE NOT EXISTS (SELECT 1 FROM "ReceiptTemplate" r WHERE r."TemplateCode" = t.code AND r."IsDeleted" IS NOT TRUE);

-- The first maintenance form: the columns a new log or template starts with (MaintenanceAddEdit reads it
-- as the first form). Type 2 are the service checks (AddMaintenanceFormColumnPopUp adds more), type 1 the
-- fixed columns the log counts.
INSERT INTO "MaintenanceForm" ("Name", "ParentLocationId", "DeviceTypeId", "Status", "CreatedBy", "CreatedOn")
SELECT 'Maintenance Log', 0, 0, 0, 1, now()
WHERE NOT EXISTS (SELECT 1 FROM "MaintenanceForm");
INSERT INTO "MaintenanceFormColumn" ("MaintenanceFormId", "Name", "Type", "Sequence", "CreatedBy", "CreatedOn")
SELECT f."MaintenanceFormId", t.name, t.type, t.seq, 1, now()
FROM (SELECT min("MaintenanceFormId") AS "MaintenanceFormId" FROM "MaintenanceForm") f,
     (VALUES ('Cleaned', 2, 1), ('Tires', 2, 2), ('Brakes', 2, 3), ('Battery', 2, 4), ('Out of Order', 1, 5),
             ('Not Used/Previously Serviced', 1, 6), ('Active Rental(Reconcilled)', 1, 7), ('Missing', 1, 8), ('Comments', 1, 9)) AS t(name, type, seq)
WHERE NOT EXISTS (SELECT 1 FROM "MaintenanceFormColumn" c WHERE c."MaintenanceFormId" = f."MaintenanceFormId");
