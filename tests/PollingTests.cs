/*
 * Exercises the background poller directly, without windows. Each test resets the database, loads
 * the sample meters and opens a MeterStandIn, then runs its checks inside Poll, which starts live
 * reading and stops it in a finally block. Results are read from the shared GlobalCommon current,
 * max and min records, each keyed by meter id with its values in row 0. They are also read from
 * the meter table and the monthly reading table. Register changes take effect after Update and are
 * awaited with Db.WaitFor.
 */
using System;
using System.Data;
using ITCAT.CATCommon;
using Xunit;

namespace velleTo.Tests
{
    /// <summary>Live polling of the sample meters on the meter stand-in.</summary>
    public class PollingTests
    {
        static object Cur(int meterId, string column)
        {
            // Reads row 0 of the meter's current record; a value not yet read, or lost to a failed
            // read, is DBNull.
            return GlobalCommon._CurRecords[meterId].Data.Rows[0][column];
        }

        static bool CurIs(int meterId, string column, decimal value)
        {
            object v = Cur(meterId, column);
            // DBNull is checked first because the cast to decimal would throw on it before the
            // first poll.
            return !(v is DBNull) && (decimal)v == value;
        }

        static string IsAccess(int meterId)
        {
            // In these tests IsAccess holds Y once the meter has answered and N after a read has
            // failed.
            return (string)Db.Scalar("SELECT IsAccess FROM meter WHERE MeterID = @p0", meterId);
        }

        static void Poll(Action check)
        {
            // Simulation is switched off so the poller reads MeterStandIn instead of simulating.
            GlobalCommon._FirstTime = true;
            GlobalCommon.IsSimulate = false;
            GlobalCommon.StartReadData();
            try
            {
                check();
            }
            finally
            {
                GlobalCommon.StopReadData();
                // HardLockType goes back to 0 even if a check fails, because the recording test
                // raises it to 1 and the other tests expect 0.
                GlobalCommon.HardLockType = 0;
            }
        }

        [Fact]
        public void Registers_appear_converted_in_the_current_max_and_min_records()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            using (MeterStandIn meters = new MeterStandIn())
            {
                Poll(() =>
                {
                    // VLN at 231 is awaited first, for up to 15 seconds, before the other columns
                    // are compared.
                    Assert.True(Db.WaitFor(() => CurIs(1, "VLN", 231m), 15));
                    // The raw registers come back converted, for example 230.5 V, -2 kW and a
                    // power factor of 0.98.
                    Assert.Equal(new object[] { 230.5m, 12.5m, -2m, 1002.5m, 50m, 0.98m, 400m, 13m },
                        new[] { Cur(1, "U1"), Cur(1, "I1"), Cur(1, "KW"), Cur(1, "KWh_Plus"), Cur(1, "F"), Cur(1, "PF"), Cur(1, "VLL"), Cur(1, "Isys") });
                    Assert.Equal(6563.6m, Cur(2, "KWh_Plus"));
                    Assert.Equal("Y", IsAccess(1));
                    Assert.Equal("Y", IsAccess(2));

                    // The same change as in the Monitoring test: 2400 becomes U1 240 and 1000
                    // becomes I1 10.
                    meters.Registers[1][0] = 2400;
                    meters.Registers[1][6] = 1000;
                    meters.Update();
                    Assert.True(Db.WaitFor(() => CurIs(1, "U1", 240m) && CurIs(1, "I1", 10m), 15));
                    // The max and min records get a wait of their own rather than being read
                    // straight after the current one.
                    Assert.True(Db.WaitFor(() => GlobalCommon._MaxRecords[1].U1 == 240m && GlobalCommon._MinRecords[1].I1 == 10m, 5));
                    // Each extreme moves only one way: the minimum of U1 stays at the first 230.5
                    // and the maximum of I1 at the first 12.5.
                    Assert.Equal(230.5m, GlobalCommon._MinRecords[1].U1);
                    Assert.Equal(12.5m, GlobalCommon._MaxRecords[1].I1);
                });
            }
        }

        [Fact]
        public void A_silent_meter_becomes_unreachable_and_is_read_again_when_it_answers()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            using (MeterStandIn meters = new MeterStandIn())
            {
                Poll(() =>
                {
                    Assert.True(Db.WaitFor(() => IsAccess(2) == "Y", 15));
                    var registers = meters.Registers[2];
                    // Removing the meter's registers makes it stop answering; they are kept in a
                    // local so they can be put back.
                    meters.Registers.Remove(2);
                    meters.Update();
                    // A failed read marks the meter N in the database and leaves its current
                    // values as DBNull.
                    Assert.True(Db.WaitFor(() => IsAccess(2) == "N" && Cur(2, "U1") is DBNull, 15));
                    Assert.False(GlobalCommon._CurRecords[2].IsAccess);
                    // Meter 1 keeps being read while meter 2 is down.
                    Assert.True(CurIs(1, "U1", 230.5m));

                    meters.Registers[2] = registers;
                    meters.Update();
                    // Once the registers return, the meter is read again without restarting the
                    // poller and goes back to Y.
                    Assert.True(Db.WaitFor(() => IsAccess(2) == "Y" && CurIs(2, "U1", 229m), 15));
                    Assert.True(GlobalCommon._CurRecords[2].IsAccess);
                });
            }
        }

        [Fact]
        public void Live_readings_are_recorded_behind_the_licence_check()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            // KwhNow starts at 1000 so the record can be traced: 1002.5 read minus 1000 gives
            // KwhDiff 2.5, and KwhNow then holds 1002.5.
            DbMgr.exeNonQuery("UPDATE meter SET KwhNow = 1000 WHERE MeterID = 1");
            RegistryMgr.SetRegistry("MCS_DRAVEVIO", "RecordTime", "0");
            // Readings go to a table chosen by month, named here from the current date.
            string table = Db.MonthTable(DateTime.Now);
            using (new MeterStandIn())
            {
                // The dongle would set this; the test sets it itself.
                GlobalCommon.HardLockType = 1;
                Poll(() =>
                {
                    // Only rows with a KwhAfter count as recorded readings; up to 90 seconds are
                    // allowed for the first one.
                    Assert.True(Db.WaitFor(() => Db.Scalar("SELECT KwhAfter FROM " + table + " WHERE MeterID = 1 AND KwhAfter IS NOT NULL") != null, 90));
                    DataRow row = DbMgr.exeQuery("SELECT * FROM " + table + " WHERE MeterID = 1 AND KwhAfter IS NOT NULL").Rows[0];
                    Assert.Equal(new object[] { 1000m, 1002.5m, 2.5m, 230.5m }, new[] { row["KwhBefore"], row["KwhAfter"], row["KwhDiff"], row["U1"] });
                    Assert.Equal(1002.5m, Db.Scalar("SELECT KwhNow FROM meter WHERE MeterID = 1"));
                });
            }
        }

        static void AddValueType(int id, string mapping, int meterTypeId, int arrayIndex, int adj)
        {
            // The mapping is also written as the value type's name, the id doubles as its sequence
            // number, and each value takes one word.
            DbMgr.exeNonQuery("INSERT INTO value_type (ValueTypeID, ValueTypeName, ValueTypeMapping, MeterTypeID, NumOfWord, ArrayIndex, AdjValue, SeqNo) VALUES (@p0, @p1, @p1, @p2, 1, @p3, @p4, @p0)",
                id, mapping, meterTypeId, arrayIndex, adj);
        }

        [Fact]
        public void Meter_types_decode_their_own_registers()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            // Only the four meters added below remain, one for each meter type under test.
            DbMgr.exeNonQuery("DELETE FROM meter");
            // Each pair holds a meter type and how many registers its read sequence asks for from
            // address 0, so 36 covers registers 34 and 35, and 114 covers 112 and 113.
            int[][] types = { new[] { (int)enumMeterType.EPM3200, 36 }, new[] { (int)enumMeterType.WM3DP, 114 }, new[] { 20, 5 }, new[] { 5, 1 } };
            foreach (int[] t in types)
            {
                DbMgr.exeNonQuery("INSERT INTO read_seq (SeqNo, MeterTypeID, StartAddress, Quantity) VALUES (1, @p0, 0, @p1)", t[0], t[1]);
                Db.AddMeter("Type " + t[0], t[0], 1, t[0]);
            }
            AddValueType(801, "PF1", 8, 34, 100);
            AddValueType(802, "PF2", 8, 34, 100);
            AddValueType(803, "PF", 8, 35, 100);
            AddValueType(901, "I1", 9, 0, 1);
            AddValueType(902, "I2", 9, 2, 1);
            AddValueType(903, "KW", 9, 4, 1);
            AddValueType(2001, "U1", 20, 2, 1);
            AddValueType(2002, "I1", 20, 3, 1);
            AddValueType(2003, "KW", 20, 4, 1);
            AddValueType(501, "ThdI1", 5, 0, 1);
            // Finds the one meter of a type by casting Scalar's result to int.
            int Meter(int type) => (int)Db.Scalar("SELECT MeterID FROM meter WHERE MeterTypeID = @p0", type);

            using (MeterStandIn meters = new MeterStandIn())
            {
                // The sample registers are dropped so that only the four types set below answer.
                meters.Registers.Clear();
                // EPM3200: PF1 and PF2 are the low and high byte of register 34, in sign and magnitude.
                meters.Registers[8] = new System.Collections.Generic.Dictionary<int, int> { { 34, 0x8560 }, { 35, 0x5A00 } };
                // WM3DP: scale code d for currents and a for power, a signed current of 0x8000.
                meters.Registers[9] = new System.Collections.Generic.Dictionary<int, int> { { 1, 1234 }, { 3, 0x8000 }, { 5, 3 }, { 112, 0xD }, { 113, 0xA00 } };
                // Type 20: volts in tenths, exponents in register 0 (low byte) and 1 (high byte).
                meters.Registers[20] = new System.Collections.Generic.Dictionary<int, int> { { 0, 0x81 }, { 1, 0x0300 }, { 2, 2305 }, { 3, 12000 }, { 4, 5000 } };
                // Type 5 reports THD as its complement.
                meters.Registers[5] = new System.Collections.Generic.Dictionary<int, int> { { 0, 97 } };
                // Update runs before polling starts, so the first read already sees these
                // registers.
                meters.Update();
                Poll(() =>
                {
                    // Type 5's 97 becomes ThdI1 3, its complement from 100, and type 20's 5000
                    // becomes KW 0.5.
                    Assert.True(Db.WaitFor(() => CurIs(Meter(5), "ThdI1", 3m) && CurIs(Meter(20), "KW", 0.5m), 15));
                    // With the divisor of 100, the low byte 0x60 of 0x8560 gives PF1 0.96; the
                    // high byte 0x85 has its sign bit set over a magnitude of 5, giving PF2 -0.05;
                    // the high byte 0x5A of register 35 gives PF 0.9.
                    Assert.Equal(new object[] { 0.96m, -0.05m, 0.9m }, new[] { Cur(Meter(8), "PF1"), Cur(Meter(8), "PF2"), Cur(Meter(8), "PF") });
                    // 1234 appears as 12.34, and 0x8000, read as the signed -32768, appears as
                    // -327.68.
                    Assert.Equal(new object[] { 12.34m, -327.68m, 30m }, new[] { Cur(Meter(9), "I1"), Cur(Meter(9), "I2"), Cur(Meter(9), "KW") });
                    // Volts arrive in tenths, so 2305 gives 230.5; 12000 and 5000 are scaled by
                    // the exponents in registers 0 and 1 to 0.12 and 0.5.
                    Assert.Equal(new object[] { 230.5m, 0.12m, 0.5m }, new[] { Cur(Meter(20), "U1"), Cur(Meter(20), "I1"), Cur(Meter(20), "KW") });
                });
            }
        }
    }
}
