-- The database küchen-fuchs opens, at schema version 414 (options.db_version), with its units.
CREATE TABLE [options] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Key] TEXT NOT NULL ON CONFLICT FAIL, [Value] TEXT);
INSERT INTO [options] (Key, Value) VALUES ('db_version', '414');
CREATE TABLE [units] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [VolumeRelevant] BOOLEAN, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [ingredients] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Unit_ID] INTEGER, [PurchaseUnit] NUMERIC, [PurchasePricePerUnit] NUMERIC, [Quantity] NUMERIC, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [ingredientItems] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Parent_Ingredient_ID] INTEGER, [Ingredient_ID] INTEGER, [PurchasePrice] NUMERIC, [Quantity] NUMERIC, [Loss] INTEGER, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [recipes] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Servings] NUMERIC, [ProductionTime] NUMERIC, [Course_ID] INTEGER, [Comment] MEMO, [Created] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Modified] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Deleted] BOOLEAN NOT NULL ON CONFLICT FAIL);
CREATE TABLE [recipeItems] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Recipe_ID] INTEGER, [Ingredient_ID] INTEGER, [PurchasePrice] NUMERIC, [Quantity] NUMERIC, [Loss] INTEGER, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [buffets] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Servings] NUMERIC, [Course_ID] INTEGER, [Comment] MEMO, [Created] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Modified] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Deleted] BOOLEAN NOT NULL ON CONFLICT FAIL);
CREATE TABLE [buffetsToRecipes] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Buffet_ID] INTEGER, [Recipe_ID] INTEGER, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [categories] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Type] INTEGER, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [recipeCalculations] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Category_ID] INTEGER, [Recipe_ID] INTEGER, [SalesPrice1] NUMERIC, [SalesPrice2] NUMERIC, [Multiplicator] NUMERIC, [VAT] NUMERIC, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [buffetCalculations] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Category_ID] INTEGER, [Buffet_ID] INTEGER, [SalesPrice1] NUMERIC, [SalesPrice2] NUMERIC, [Multiplicator] NUMERIC, [VAT] NUMERIC, [Created] TIMESTAMP, [Modified] TIMESTAMP, [Deleted] BOOLEAN);
CREATE TABLE [courses] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [UID] GUID NOT NULL ON CONFLICT FAIL, [Description] TEXT, [Quote] NUMERIC, [Weight] INTEGER, [Created] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Modified] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Deleted] BOOLEAN NOT NULL ON CONFLICT FAIL);
INSERT INTO [units] (Description, VolumeRelevant, Created, Modified, Deleted) VALUES
 ('KG', 1, datetime('now'), datetime('now'), 0),
 ('Stück', 0, datetime('now'), datetime('now'), 0),
 ('Portion', 0, datetime('now'), datetime('now'), 0),
 ('Tüte', 0, datetime('now'), datetime('now'), 0),
 ('Bund', 0, datetime('now'), datetime('now'), 0),
 ('Dose', 0, datetime('now'), datetime('now'), 0);
