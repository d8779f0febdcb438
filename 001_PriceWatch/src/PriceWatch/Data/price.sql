CREATE TABLE [Version] (
  [Number] NVARCHAR(20) NOT NULL);
INSERT INTO [Version] ([Number]) VALUES ('0.2.0');

CREATE TABLE [Websites] (
  [ID] INT NOT NULL PRIMARY KEY,
  [Name] NVARCHAR(50) NOT NULL,
  [Web] NVARCHAR(200) NOT NULL);
INSERT INTO [Websites] ([ID],[Name],[Web]) VALUES (1,'京东','http://www.360buy.com/');
INSERT INTO [Websites] ([ID],[Name],[Web]) VALUES (2,'当当','http://www.dangdang.com/');
INSERT INTO [Websites] ([ID],[Name],[Web]) VALUES (3,'国美','http://www.gome.com.cn/');

CREATE TABLE [Products] (
  [ID] GUID NOT NULL PRIMARY KEY,
  [Title] NVARCHAR(500) NOT NULL,
  [Source] NVARCHAR(1000) NOT NULL,
  [OriginalPrice] NUMERIC NOT NULL,
  [Price] NUMERIC NOT NULL,
  [CreatedTime] DATETIME NOT NULL,
  [UpdatedTime] DATETIME NOT NULL,
  [WebsiteID] INT NOT NULL REFERENCES [Websites]([ID]),
  [RawId] NVARCHAR(50) NOT NULL,
  [IsDeleted] BOOLEAN NOT NULL DEFAULT 0);

CREATE TABLE [ProductPrices] (
  [ID] GUID NOT NULL PRIMARY KEY,
  [ProductID] GUID NOT NULL REFERENCES [Products]([ID]),
  [UpdatedDate] DATETIME NOT NULL,
  [Price] NUMERIC NOT NULL);
