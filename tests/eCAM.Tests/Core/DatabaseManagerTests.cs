/*
 * Tests the local database manager against a new database file in the temp folder for each test.
 * The constructor opens the file and runs the version check so the tables exist, and Dispose
 * closes the manager before deleting the file. The tests cover audited rooms and ward reports
 * keyed by ward, audit type and slot, along with error logs, quarantined uploads, raw data rows by
 * type, schema version upgrades, lock release after a failed save, and entity tables.
 */
using System;
using System.IO;
using System.Linq;
using eCAM.Core;
using eCAM.Core.Models;
using eCAM.Core.Models.Evidence;
using Xunit;

namespace eCAM.Tests.Core
{
    public class DatabaseManagerTests : IDisposable
    {
        /// <summary>
        /// A GUID file name keeps each test instance's database separate.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        readonly DatabaseManager db;

        public DatabaseManagerTests()
        {
            db = new DatabaseManager(path);
            db.checkDatabaseForUpdate();
        }

        public void Dispose()
        {
            // The manager is closed before File.Delete so the file is no longer held open.
            db.Dispose();
            File.Delete(path);
        }

        static AreaAudited Room(string area, string ward, string type, int slot, bool skipped = false, string reason = null)
        {
            // QuestionareDataJSON is an empty JSON array, so the rooms carry no answers.
            return new AreaAudited { WardAreaID = area, WardID = ward, AuditType = type, SlotId = slot, bSkiped = skipped, SkippedReason = reason, QuestionareDataJSON = "[]", AreaName = "Room " + area };
        }

        [Fact]
        public void AuditedRoomsAreKeyedByAreaWardTypeAndSlot()
        {
            db.saveAuditedArea(Room("1", "10", "audit", 3));
            // This has the same area, ward, type and slot as the line above, so it replaces that
            // row. The room then reads as skipped with reason "Closed", and ward 10 audit slot 3
            // counts two rooms, not three.
            db.saveAuditedArea(Room("1", "10", "audit", 3, true, "Closed"));
            db.saveAuditedArea(Room("2", "10", "audit", 3));
            db.saveAuditedArea(Room("1", "10", "reaudit", 3));
            db.saveAuditedArea(Room("1", "10", "audit", 4));

            Assert.Equal(2, db.getNumberOfAuditedAreasForWardID("10", "audit", 3));
            Assert.Equal(2, db.getAuditedAreaForWardID("10", "audit", 3).Count);
            var room = db.getAuditedRoomForWardAreaID("1", "audit", 3);
            Assert.True(room.bSkiped);
            Assert.Equal("Closed", db.getSkippedReasonForWardAreaID("1", 3));
            Assert.Null(db.getAuditedRoomForWardAreaID("1", "validation", 3));
            // There are four room rows but three distinct ward, type and slot groups: 10/audit/3,
            // 10/reaudit/3 and 10/audit/4.
            Assert.Equal(3, db.getAllAuditedWardID().Count);
            Assert.Equal(4, db.getAllAuditedAreas().Count);
        }

        [Fact]
        public void WardReportIsStoredAndCleanedWithItsRooms()
        {
            db.saveAuditedArea(Room("1", "10", "audit", 3));
            db.saveAuditedArea(Room("1", "11", "audit", 3));
            var report = new WardReport { AuditorName = "Ann", kWardId = "10", SlotId = 3, Scores = new[] { 1.0, 2.0 } };
            // The report is stored as JSON text under ward 10, type audit and slot 3.
            Assert.True(db.saveWardReport("10", "audit", 3, Newtonsoft.Json.JsonConvert.SerializeObject(report)));

            Assert.Equal("Ann", db.getWardReportByIDandDate("10", "audit", 3).AuditorName);
            Assert.Empty(db.getWardReportsByWardID("10", "reaudit", 3));
            Assert.Single(db.getAllAuditedWards());

            // This removes ward 10's report and rooms for audit slot 3, while ward 11's room for
            // the same slot stays.
            db.deleteWardsByIDandAuditType("10", "audit", 3);
            Assert.Null(db.getWardReportByIDandDate("10", "audit", 3));
            Assert.Empty(db.getAuditedAreaForWardID("10", "audit", 3));
            Assert.Single(db.getAuditedAreaForWardID("11", "audit", 3));
        }

        [Fact]
        public void ErrorLogQuarantineAndFailedReAudits()
        {
            db.saveErrorLog("1/1/2026 10:00:00", "boom");
            db.saveFailedAudit("1/1/2026", "<WardAudit/>");
            db.saveDataFailedReaudit("<Ward pkWardId=\"7\"/>", "7");

            Assert.Equal("boom", db.getErrorLogs().Single().Data);
            Assert.Equal("<WardAudit/>", db.getFailedAudits().Single().Data);
            // Failed re-audits are looked up by ward id, and an unknown id gives null.
            Assert.Equal("7", db.getFailedWardByWardID("7").pkWardId);
            Assert.Null(db.getFailedWardByWardID("8"));

            db.deleteAllErrorLogs();
            db.deleteAllFailedAudits();
            db.deleteAllFailedReaudits();
            Assert.Empty(db.getErrorLogs());
            Assert.Empty(db.getFailedAudits());
            Assert.Null(db.getFailedWardByWardID("7"));
        }

        [Fact]
        public void RawDataByTypeAndWardsById()
        {
            // Rows of the same type accumulate in save order, so Hierarchy reads back as 1 and
            // then 2.
            db.saveDataByType(new byte[] { 1 }, DBConstants.SOAP_REQ.Hierarchy);
            db.saveDataByType(new byte[] { 2 }, DBConstants.SOAP_REQ.Hierarchy);
            db.saveDataByType(new byte[] { 3 }, DBConstants.SOAP_REQ.DataCounts);
            // WardsData rows carry a ward id, and getWardByID finds them by it.
            db.saveDataByType(new byte[] { 4 }, DBConstants.SOAP_REQ.WardsData, "42");

            Assert.Equal(new byte[] { 1, 2 }, db.getDataByType(DBConstants.SOAP_REQ.Hierarchy).Select(r => r.Data[0]));
            Assert.Equal(3, db.getDataByType(DBConstants.SOAP_REQ.DataCounts).Single().Data[0]);
            Assert.Equal(4, db.getWardByID("42").Single().Data[0]);
            Assert.Empty(db.getWardByID("43"));
            Assert.Equal(1, db.getWardsRowCount());

            // Only the WardsData rows are removed, and both Hierarchy rows remain.
            db.deleteTableByType(DBConstants.SOAP_REQ.WardsData);
            Assert.Equal(0, db.getWardsRowCount());
            Assert.Equal(2, db.getDataByType(DBConstants.SOAP_REQ.Hierarchy).Count);
        }

        [Fact]
        public void VersionCheckKeepsCurrentDataAndDropsOlderSchema()
        {
            db.saveDataByType(new byte[] { 1 }, DBConstants.SOAP_REQ.Hierarchy);
            // With the stored version already current, the check keeps the existing data.
            db.checkDatabaseForUpdate();
            Assert.Single(db.getDataByType(DBConstants.SOAP_REQ.Hierarchy));

            // Setting the stored version one below DBVERSION makes the next check drop the data
            // and write the current version back.
            db.Execute("UPDATE `DatabaseVersion` SET VersionNumber = ?", DBConstants.DBVERSION - 1);
            db.checkDatabaseForUpdate();
            Assert.Empty(db.getDataByType(DBConstants.SOAP_REQ.Hierarchy));
            Assert.Equal(DBConstants.DBVERSION, db.ExecuteScalar<int>(DBConstants.SELECT_VERSION_FROM_DBVERSION));
        }

        /// <summary>
        /// An entity type whose table is never created, so saves and deletes of it fail.
        /// </summary>
        class NoTable : EntityBase<long> { }

        [Fact]
        public void AFailedSaveReleasesTheLockAndAFailedBatchReportsFalse()
        {
            // The save with ShouldLock fails. The delete on another thread must then finish within
            // 5 seconds, which it can only do if the failed save let go of the lock.
            Assert.ThrowsAny<Exception>(() => db.SaveItem<NoTable, long>(new NoTable { Id = 1 }, new ItemSaveConfigs { ShouldLock = true }));
            Assert.True(System.Threading.Tasks.Task.Run(() => db.DeleteItems<User, long>(new[] { new User { Id = 1 } })).Wait(5000));
            // A failing batch delete returns false instead of throwing.
            Assert.False(db.DeleteItems<NoTable, long>(new[] { new NoTable { Id = 1 } }));
        }

        [Fact]
        public void EntitiesHospitalsAndEvidenceUseTheirOwnTables()
        {
            db.SaveItem<User, long>(new User { Id = 1, UserName = "a" }, null);
            db.SaveItem<User, long>(new User { Id = 2, UserName = "b" }, null);
            Assert.Equal(2, db.GetItemsCount<User, long>());
            Assert.Equal(new[] { "a", "b" }, db.GetItemsWithIndexedProperty<User, long>("Id", new object[] { 1L, 2L }).Select(u => u.UserName).OrderBy(n => n));
            db.SaveHospitalItems(new[] { new Hospital { hospitalCode = "H1" } });
            // The second SaveHospitalItems call replaces the first set, so only H2 is left.
            db.SaveHospitalItems(new[] { new Hospital { hospitalCode = "H2" } });
            Assert.Equal("H2", db.GetHospitalItems().Single().hospitalCode);

            var image = new ImageEvidence { Id = Guid.NewGuid(), ImageName = "p.jpg" };
            db.SaveImageEvindeceItems(new[] { image });
            Assert.Equal("p.jpg", db.GetImageEvidence(image.Id).ImageName);
            // Deleting by id returns true, and afterwards GetImageEvidence gives null for that id.
            Assert.True(db.DeleteEvidenceWithId(image.Id));
            Assert.Null(db.GetImageEvidence(image.Id));
        }
    }
}
