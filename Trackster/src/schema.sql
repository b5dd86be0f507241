-- The database's tables, created when the database file is new. Dates are stored as text.
CREATE TABLE channel (ID INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, url TEXT, owner TEXT, publishAt TEXT, lastvideocheckDate TEXT);
CREATE TABLE channelstats (ID INTEGER PRIMARY KEY AUTOINCREMENT, channelid INTEGER, datetime TEXT, views INTEGER, subscribers INTEGER, videos INTEGER, comments INTEGER);
CREATE TABLE video (ID INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, url TEXT, publishAt TEXT, owner TEXT, parentid INTEGER DEFAULT 0, channelTitle TEXT);
CREATE TABLE vidstats (ID INTEGER PRIMARY KEY AUTOINCREMENT, videoid INTEGER, datetime TEXT, views INTEGER, likes INTEGER, dislikes INTEGER, comments INTEGER);
CREATE TABLE videotab (ID INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, url TEXT, publishAt TEXT, owner TEXT, parentid INTEGER DEFAULT 0, channelTitle TEXT);
CREATE TABLE vidtabstats (ID INTEGER PRIMARY KEY AUTOINCREMENT, videoid INTEGER, datetime TEXT, views INTEGER, likes INTEGER, dislikes INTEGER, comments INTEGER);
CREATE TABLE keyword (ID INTEGER PRIMARY KEY AUTOINCREMENT, keyword TEXT, videoid INTEGER DEFAULT 0, parentid INTEGER DEFAULT 0, owner INTEGER, lastcheckon TEXT, addon TEXT);
CREATE TABLE keywordrank (ID INTEGER PRIMARY KEY AUTOINCREMENT, keywordid INTEGER, datetime TEXT, ytrank INTEGER, gorank INTEGER);
CREATE TABLE regionrank (ID INTEGER PRIMARY KEY AUTOINCREMENT, keywordrankid INTEGER, regionid INTEGER, rank INTEGER);
CREATE TABLE accountregion (accountid INTEGER, regionid INTEGER, PRIMARY KEY (accountid, regionid));
