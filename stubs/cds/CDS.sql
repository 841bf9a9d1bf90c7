-- Stand-in for the cargo declaration system's database (database cds): the declarations whose
-- duty the EFT System uploads. STATUS '00', '10', '20' (duty approved); anything else is an error.
CREATE TABLE IF NOT EXISTS DECLARATION (JOB_NO varchar(20) NOT NULL PRIMARY KEY, TYPE varchar(5), CONSIGNEE varchar(20), CONS_NAME varchar(60), DUTY decimal(18,2), REG_NO varchar(20), REG_DATE datetime, STATUS char(2));
