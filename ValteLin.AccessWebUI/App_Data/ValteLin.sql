-- ValteLin 数据库结构与初始数据。数据库文件（ValteLin.mdb）不存在时由它创建；日期以建库当天为准。
-- 日期时间存为 'yyyy-MM-dd HH:mm:ss'，是/否字段存为 1/0。

-- 系统信息
CREATE TABLE S_SystemInfo (
    SiteName TEXT, SiteDomain TEXT, ContactEmail TEXT, BeianNumber TEXT, DefaultCityID INTEGER,
    ActiveEmailAddress TEXT, ActiveEmailSMTP TEXT, ActiveEmailPort TEXT, ActiveEmailPassword TEXT,
    IsNeedEmailActive BIT);

-- 城市
CREATE TABLE S_City (CityID INTEGER PRIMARY KEY AUTOINCREMENT, CityName TEXT);

-- 团购
CREATE TABLE S_Deal (
    DealID INTEGER PRIMARY KEY AUTOINCREMENT, CityID INTEGER, DealTitle TEXT, ProductName TEXT, MainImage TEXT,
    RealPrice DOUBLE, NowPrice DOUBLE, DealNumber INTEGER, SuccessNumber INTEGER, PayNumber INTEGER DEFAULT 0,
    DateStarted DATETIME, DateEnded DATETIME, DateSuccessed DATETIME, DateFinished DATETIME,
    DealStatus INTEGER DEFAULT 0, IsCurrentDeal BIT DEFAULT 1, IsTodayMainDeal BIT DEFAULT 0);

-- 礼品卡
CREATE TABLE S_Card (
    CardID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER DEFAULT 0, CardNumber TEXT, CardPrice DOUBLE,
    IsUsed BIT DEFAULT 0, IsPaied BIT DEFAULT 0);

-- 管理员
CREATE TABLE S_Admin (
    AdminID INTEGER PRIMARY KEY AUTOINCREMENT, AdminName TEXT, AdminPwd TEXT, Flag INTEGER DEFAULT 0,
    IsActived BIT DEFAULT 1);

-- 广告
CREATE TABLE S_Advertisement (
    AdID INTEGER PRIMARY KEY AUTOINCREMENT, AdTitle TEXT, AdImage TEXT, AdLink TEXT, AdPosition INTEGER,
    IsActived BIT DEFAULT 1, IsShowInNewPage BIT DEFAULT 0);

-- 用户：LoginToken 为“下次自动登录”Cookie 中的凭据
CREATE TABLE C_User (
    UserID INTEGER PRIMARY KEY AUTOINCREMENT, UserEmail TEXT, UserPwd TEXT, UserName TEXT, CityID INTEGER,
    MobileNumber TEXT DEFAULT '', IsActived BIT DEFAULT 0, DateCreated DATETIME DEFAULT (datetime('now', 'localtime')),
    LoginToken TEXT);

-- 订单：OrderStatus 0 未付款，1 已付款
CREATE TABLE C_Order (
    OrderID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER DEFAULT 0, DealID INTEGER, Quantity INTEGER,
    TotalPrice DOUBLE, IsHadCard BIT DEFAULT 0, CardNumber TEXT, MobileNumber TEXT, OrderStatus INTEGER DEFAULT 0,
    DateCreated DATETIME DEFAULT (datetime('now', 'localtime')));

-- 提问
CREATE TABLE C_Question (
    QuestionID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER, CityID INTEGER, DealID INTEGER, Question TEXT,
    DateCreated DATETIME DEFAULT (datetime('now', 'localtime')));

-- 邀请：UserID 为被邀请注册的用户，InvitedUserID 为邀请人
CREATE TABLE C_Invite (
    InviteID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER, InvitedUserID INTEGER, IsActived BIT DEFAULT 0,
    DateCreated DATETIME DEFAULT (datetime('now', 'localtime')));

-- 用户及其城市名（城市 0 为“其他”）
CREATE VIEW vw_UserInfo AS
SELECT C_User.*, COALESCE(S_City.CityName, '其他') AS CityName
FROM C_User LEFT JOIN S_City ON C_User.CityID = S_City.CityID;

-- 订单及其团购
CREATE VIEW vw_OrderInfo AS
SELECT C_Order.*, S_Deal.DealTitle, S_Deal.ProductName, S_Deal.NowPrice, S_Deal.MainImage
FROM C_Order LEFT JOIN S_Deal ON C_Order.DealID = S_Deal.DealID;

-- 提问及提问人
CREATE VIEW vw_QuestionInfo AS
SELECT C_Question.*, C_User.UserName
FROM C_Question LEFT JOIN C_User ON C_Question.UserID = C_User.UserID;

-- 邀请及被邀请用户，IsUserPaied 为该用户是否有已付款的订单
CREATE VIEW vw_UserInvites AS
SELECT C_Invite.*, C_User.UserName, C_User.UserEmail,
    (SELECT COUNT(*) FROM C_Order WHERE C_Order.UserID = C_Invite.UserID AND C_Order.OrderStatus = 1) > 0 AS IsUserPaied
FROM C_Invite LEFT JOIN C_User ON C_Invite.UserID = C_User.UserID;

INSERT INTO S_SystemInfo VALUES ('ValteLin团购', 'localhost:8080', 'service@localhost', '京ICP备00000000号', 1,
    'noreply@localhost', 'localhost', '2525', 'valtelin', 1);

INSERT INTO S_City (CityName) VALUES ('北京');
INSERT INTO S_City (CityName) VALUES ('上海');

INSERT INTO S_Deal (CityID, DealTitle, ProductName, MainImage, RealPrice, NowPrice, DealNumber, SuccessNumber, DateStarted, DateEnded, IsCurrentDeal, IsTodayMainDeal)
VALUES (1, '仅售39元！原价100元的双人火锅套餐', '双人火锅套餐', '/Images/deal.gif', 100, 39, 100, 10,
    datetime('now', 'localtime', 'start of day'), datetime('now', 'localtime', 'start of day', '+3 days'), 1, 1);
INSERT INTO S_Deal (CityID, DealTitle, ProductName, MainImage, RealPrice, NowPrice, DealNumber, SuccessNumber, DateStarted, DateEnded, IsCurrentDeal, IsTodayMainDeal)
VALUES (1, '仅售19元！原价50元的电影票一张', '电影票', '/Images/deal.gif', 50, 19, 50, 5,
    datetime('now', 'localtime', 'start of day'), datetime('now', 'localtime', 'start of day', '+3 days'), 1, 0);
INSERT INTO S_Deal (CityID, DealTitle, ProductName, MainImage, RealPrice, NowPrice, DealNumber, SuccessNumber, DateStarted, DateEnded, IsCurrentDeal, IsTodayMainDeal)
VALUES (1, '仅售9元！原价30元的蛋糕一块', '蛋糕', '/Images/deal.gif', 30, 9, 20, 5,
    datetime('now', 'localtime', 'start of day', '-10 days'), datetime('now', 'localtime', 'start of day', '-9 days'), 0, 1);
INSERT INTO S_Deal (CityID, DealTitle, ProductName, MainImage, RealPrice, NowPrice, DealNumber, SuccessNumber, DateStarted, DateEnded, IsCurrentDeal, IsTodayMainDeal)
VALUES (2, '仅售59元！原价150元的上海游船票', '游船票', '/Images/deal.gif', 150, 59, 80, 10,
    datetime('now', 'localtime', 'start of day'), datetime('now', 'localtime', 'start of day', '+3 days'), 1, 1);

INSERT INTO S_Card (CardNumber, CardPrice) VALUES ('VL20261210', 10);
INSERT INTO S_Card (CardNumber, CardPrice, IsUsed) VALUES ('VL20260001', 10, 1);

-- 管理员 admin，密码 admin888（PublicFunction.MD5）
INSERT INTO S_Admin (AdminName, AdminPwd, Flag) VALUES ('admin', '469E80D32C0559F8', 1);

INSERT INTO S_Advertisement (AdTitle, AdImage, AdLink, AdPosition) VALUES ('新手上路', '/Images/ad.gif', '/Help/Newbie.aspx', 1);
