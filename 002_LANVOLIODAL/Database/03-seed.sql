-- Seed data: the lookup rows the program needs and one administrator who can sign in
-- (admin@lanvolio.local / Admin@123; the password is stored as Cryptography.EncryptStringAES
-- makes it with the sharedSecret of Web.config). IDs agree with the enums and constants of the code.

-- UserAccessType (LANVOLIO.Utility)
INSERT INTO "UserAccessLevel" ("ID", "UserAccessLevelText") VALUES
  (1, 'Super Admin'), (2, 'Site Admin'), (3, 'Site User'), (4, 'Driver'), (5, 'Standard User'),
  (6, 'Compor'), (7, 'Customer'), (8, 'Mobile Customer'), (9, 'Company User'), (10, 'Company Employee');

-- LocationType constants (LANVOLIO.DAL)
INSERT INTO "LocationType" ("ID", "LocationTypeName") VALUES (1, 'Rental Site'), (2, 'Dispatch Site'), (3, 'Parent Location');

-- PaymentMethod: 1 credit card and 3 cash as the code names them, 4 the bonus day
INSERT INTO "PaymentMethod" ("ID", "PaymentMethodName", "IsForCustomer") VALUES
  (1, 'Credit Card', true), (2, 'Purchase Order', false), (3, 'Cash', true), (4, 'Bonus Day', true);

INSERT INTO "CardType" ("ID", "CardTypeName") VALUES (1, 'Visa'), (2, 'MasterCard'), (3, 'American Express'), (4, 'Discover');

-- OrderPrefixSuffix (LANVOLIO.Utility): EOE, UAT and NuCashDealerOrder by ID, the others by PrefixType
INSERT INTO "OrderPrefix" ("ID", "PrefixType", "Prefix") VALUES
  (1, 'EOE', 'EOE'), (2, 'UAT', 'UAT'), (3, 'NuCashDealerOrder', 'NC'), (4, 'N', 'EXT'), (5, 'O', '-E'), (6, 'E', 'E'), (7, 'Suffix', 'S');

INSERT INTO "SecurityQuestion" ("ID", "SecurityQuestionText") VALUES
  (1, 'What is the name of your first pet?'), (2, 'In what city were you born?'), (3, 'What was the name of your first school?');

INSERT INTO "State" ("ID", "StateName", "Abbreviation") VALUES
  (1, 'Alabama', 'AL'), (2, 'Alaska', 'AK'), (3, 'Arizona', 'AZ'), (4, 'Arkansas', 'AR'), (5, 'California', 'CA'),
  (6, 'Colorado', 'CO'), (7, 'Connecticut', 'CT'), (8, 'Delaware', 'DE'), (9, 'District of Columbia', 'DC'), (10, 'Florida', 'FL'),
  (11, 'Georgia', 'GA'), (12, 'Hawaii', 'HI'), (13, 'Idaho', 'ID'), (14, 'Illinois', 'IL'), (15, 'Indiana', 'IN'),
  (16, 'Iowa', 'IA'), (17, 'Kansas', 'KS'), (18, 'Kentucky', 'KY'), (19, 'Louisiana', 'LA'), (20, 'Maine', 'ME'),
  (21, 'Maryland', 'MD'), (22, 'Massachusetts', 'MA'), (23, 'Michigan', 'MI'), (24, 'Minnesota', 'MN'), (25, 'Mississippi', 'MS'),
  (26, 'Missouri', 'MO'), (27, 'Montana', 'MT'), (28, 'Nebraska', 'NE'), (29, 'Nevada', 'NV'), (30, 'New Hampshire', 'NH'),
  (31, 'New Jersey', 'NJ'), (32, 'New Mexico', 'NM'), (33, 'New York', 'NY'), (34, 'North Carolina', 'NC'), (35, 'North Dakota', 'ND'),
  (36, 'Ohio', 'OH'), (37, 'Oklahoma', 'OK'), (38, 'Oregon', 'OR'), (39, 'Pennsylvania', 'PA'), (40, 'Rhode Island', 'RI'),
  (41, 'South Carolina', 'SC'), (42, 'South Dakota', 'SD'), (43, 'Tennessee', 'TN'), (44, 'Texas', 'TX'), (45, 'Utah', 'UT'),
  (46, 'Vermont', 'VT'), (47, 'Virginia', 'VA'), (48, 'Washington', 'WA'), (49, 'West Virginia', 'WV'), (50, 'Wisconsin', 'WI'),
  (51, 'Wyoming', 'WY');

-- The office the administrator belongs to, and one rental site under it (with its tax rate)
INSERT INTO "Location" ("ID", "LocationName", "City", "StateID", "LocationTypeID", "CreatedDate", "UpdatedDate",
                        "IsGenerateAcceptBonusDay", "IsDeleted", "IsTwentyFourBySevenAvailability", "DeliveryFee", "IsDisplayOnReservationPortal", "TaxRate")
VALUES (1, 'Head Office', 'Orlando', 10, 3, now(), now(), false, false, false, 0, false, NULL),
       (2, 'Main Rental Site', 'Orlando', 10, 1, now(), now(), false, false, false, 0, true, 6.5);
INSERT INTO "LocationConfiguration" ("ParentLocationID", "RentalSiteLocationID") VALUES (1, 2);

INSERT INTO "User" ("ID", "FirstName", "LastName", "EmailAddress", "Password", "UserAccessLevelID", "ParentLocationID",
                    "IsFirstLogin", "IsDefault", "CreatedDate", "UpdatedDate", "IsDeleted", "DashboardRefreshSeconds",
                    "AutoRefreshDashboard", "IsGPSEnabled")
VALUES (1, 'System', 'Administrator', 'admin@lanvolio.local', '8RodaS63x+EpB8eY8wglMg==', 1, 1, true, true, now(), now(), false, 60, false, false);

-- ElectricDeviceId: the device types that get SMS notifications, empty as ListDeviceType saves it
INSERT INTO "SMSNotificationConfiguration" ("InitialNotification", "FinalNotification", "NotificationToCharge", "ElectricDeviceId", "LateNotification", "DashboardHighlight")
VALUES ('09:00', 2, '18:00', '', 1, '2:00');

-- Explicit IDs above: move the identity sequences past them.
DO $$
DECLARE r record; m bigint;
BEGIN
  FOR r IN SELECT table_name, column_name FROM information_schema.columns WHERE table_schema = 'public' AND is_identity = 'YES' LOOP
    EXECUTE format('SELECT max(%I) FROM %I', r.column_name, r.table_name) INTO m;
    IF m IS NOT NULL THEN
      PERFORM setval(pg_get_serial_sequence(format('%I', r.table_name), r.column_name), m);
    END IF;
  END LOOP;
END $$;
