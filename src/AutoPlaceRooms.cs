/*
 * Fills each placed tablet with exam rooms, one day and hour slot at a time, by searching every
 * subset of the rooms still free in that slot. For each tablet, AutoPlaceStart collects the
 * capacities of the free rooms and passes them, with the tablet's Mevcut, to SearchRooms.
 * SearchRooms ranks the subsets through fitness, numroom and dist. The chosen rooms' Index values
 * go into the tablet's DersliklerIndex and to Tablo.TabletDersligiYoksaEkle, and the per-slot
 * selected list keeps later tablets in that slot away from them. CalculateDistribution and the
 * counting helpers work on plain arrays and touch no shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelraVex
{
    public class AutoPlaceRooms
    {
        private tablo_t Tablo;
        /// <summary>
        /// Set by AutoPlacePause and cleared by AutoPlaceResume. AutoPlaceStart reads it once,
        /// before its loops, so a pause only affects runs that start later.
        /// </summary>
        private bool paused;
        public AutoPlaceRooms(tablo_t tablo)
        {
            paused = false;
            Tablo = tablo;
        }

        public void AutoPlaceStart()
        {
            if (!paused && Tablo.SinavTakvimi)
            {
                foreach (gun_t g in Tablo.Gunler)
                {
                    foreach (saat_t s in Tablo.Saatler)
                    {
                        // get tablets placed on this day and hour
                        List<tablet_t> tablets = Tablo.Tabletler.Where(t => t.Atandi && t.GunIndex == g.Index && t.SaatIndex == s.Index).ToList();

                        // This is the table's own room list, not a copy. Positions in it are not
                        // room indexes: tablets and bookings hold each room's Index.
                        List<derslik_t> SelectedClasses = Tablo.Derslikler;

                        // selected[i] true means the room at position i of Derslikler can't be
                        // used in this slot. It starts as the negation of each room's Selected
                        // flag, so rooms with Selected false are never offered. It is rebuilt for
                        // every day and hour, so a room taken in one slot is free again in the
                        // next.
                        List<bool> selected = new List<bool>();
                        for (int i = 0; i < SelectedClasses.Count; i++)
                        {
                            selected.Add(!SelectedClasses[i].Selected);
                        }

                        for (int ti = 0; ti < tablets.Count; ti++)
                        {
                            // index_list maps a position in the compacted capacity list back to
                            // the room's position in Derslikler.
                            List<int> index_list = new List<int>();
                            // Rebuilt for every tablet because rooms taken by earlier tablets in
                            // this slot drop out. Tablets are served in Tabletler order. Example:
                            // with rooms A, B, C and B taken, capacity_List holds A's and C's
                            // Kapasite_sinav, and index_list holds 0 and 2.
                            List<int> capacity_List = new List<int>();
                            int index;
                            for (int i = 0; i < SelectedClasses.Count; i++)
                            {
                                if (!selected[i])
                                {
                                    capacity_List.Add(SelectedClasses[i].Kapasite_sinav);
                                    index_list.Add(i);
                                }
                            }

                            // The result has one slot per entry of capacity_List. A chosen room's
                            // slot holds its own position; every other slot holds -1.
                            int[] indexes = SearchRooms(capacity_List.ToArray(), tablets[ti].Mevcut);

                            // When no subset fits, or no room is free, every slot is -1 and the
                            // tablet keeps the DersliklerIndex it already had.
                            if (indexes != null && indexes.Any(x => x >= 0))
                            {
                                tablets[ti].DersliklerIndex.Clear();

                                foreach (int j in indexes)
                                {
                                    if (j >= 0)
                                    {
                                        // SearchRooms stores each chosen position at its own slot,
                                        // so indexes[j] equals j here. index_list then maps it
                                        // back: in the example above, position 1 gives Derslikler
                                        // position 2, which is room C.
                                        index = index_list[indexes[j]];
                                        tablets[ti].DersliklerIndex.Add(SelectedClasses[index].Index);
                                        Tablo.TabletDersligiYoksaEkle(SelectedClasses[index].Index, tablets[ti].GunIndex, tablets[ti].SaatIndex);
                                        selected[index] = true; // now selected
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void AutoPlaceStop()
        {

        }

        public void AutoPlacePause()
        {
            this.paused = true;
        }

        public void AutoPlaceResume()
        {
            this.paused = false;
        }

        void copy(int[] source, int[] dest, int len)
        {
            for (int i = 0; i < len; i++)
            {
                dest[i] = source[i];
            }
        }

        /// <summary>
        /// Scores a subset as head count divided by the total capacity of the positions that are
        /// not -1. A score up to 1 means the rooms seat everyone, and nearer 1 means fewer empty
        /// seats. For 45 students, rooms totalling 50 give 0.9 and rooms totalling 30 give 1.5. A
        /// total capacity of zero scores 0.
        /// </summary>
        float fitness(int[] all_rooms, int[] indices, int num)
        {
            int i, cap = 0;

            for (i = 0; i < indices.Length; i++)
            {
                if (indices[i] >= 0)
                {
                    cap += all_rooms[indices[i]];
                }
            }

            if (cap > 0)
            {
                return (float)num / (float)cap;
            }
            else
            {
                return 0;
            }
        }

        int numroom(int[] r)
        {
            int i, res = 0;

            for (i = 0; i < r.Length; i++)
            {
                if (r[i] >= 0)
                {
                    res++;
                }
            }

            return res;
        }

        /// <summary>
        /// Adds up the gaps between consecutive chosen positions, skipping -1 entries. Chosen
        /// positions 0 and 3 give 3 - 0 - 1 = 2, and adjacent positions give 0. SearchRooms uses
        /// this to prefer rooms that sit next to each other in the list.
        /// </summary>
        int dist(int[] r)
        {
            int i, d = 0, cur, last = -1;
            // negatif olduğu durumları dikkate alındı
            for (i = 0; i < r.Length; i++)
            {
                if (r[i] >= 0)
                {
                    cur = r[i];
                    if (last >= 0)
                    {
                        d += cur - last - 1;
                    }
                    last = cur;
                }
            }
            return d;
        }

        int nCr(int n, int r)
        {
            return nPr(n, r) / Factorial(r);
        }

        int nPr(int n, int r)
        {
            return FactorialDivision(n, n - r);
        }

        int FactorialDivision(int topFactorial, int divisorFactorial)
        {
            int result = 1;
            for (int i = topFactorial; i > divisorFactorial; i--)
            {
                result *= i;
            }
            return result;
        }

        int Factorial(int n)
        {
            int result = 1;
            while (n > 0)
            {
                result *= n;
                n--;
            }
            return result;
        }

        /// <summary>
        /// Lists every totalBit-wide mask with exactly numBit bits set, in increasing order. It
        /// steps from each such mask to the next one, so the cost grows with their count; a
        /// 64-bit mask holds up to 63 rooms.
        /// </summary>
        List<ulong> GenerateCombinations(int totalBit, int numBit)
        {
            List<ulong> combination = new List<ulong>();
            ulong total = 1UL << totalBit;
            for (ulong i = (1UL << numBit) - 1; i < total; i = NextCombination(i))
            {
                combination.Add(i);
            }
            return combination;
        }

        /// <summary>
        /// The next larger number with as many bits set as i. Example: 0b0110 gives 0b1001.
        /// </summary>
        ulong NextCombination(ulong i)
        {
            // lowest isolates the lowest set bit through two's complement, and adding it carries
            // through the lowest run of ones. The XOR, shift and division move the rest of that
            // run to the bottom. For 0b0110: lowest 0b0010, higher 0b1000, XOR 0b1110, shifted
            // 0b0011, divided 0b0001.
            ulong lowest = i & (~i + 1), higher = i + lowest;
            return (((higher ^ i) >> 2) / lowest) | higher;
        }

        /// <summary>
        /// Tries subsets of one room, then two, and so on. It keeps the subset with the highest
        /// fitness not above 1, breaking ties by fewer rooms and then by smaller dist.
        /// </summary>
        int[] SearchRooms(int[] rooms, int count)
        {
            int i, j;
            float max_val = 0;
            int[] best_indexes = new int[rooms.Length];
            int[] indeces_set = new int[rooms.Length];

            // All -1 means no room is chosen. That is also the result when count is zero or less,
            // when no subset seats count, or when rooms is empty.
            for (i = 0; i < rooms.Length; i++)
            {
                best_indexes[i] = -1;
            }

            for (j = 1; j <= rooms.Length; j++)
            {
                List<ulong> combinations = GenerateCombinations(rooms.Length, j);

                for (i = 0; i < combinations.Count; i++)
                {
                    for (int k = 0; k < rooms.Length; k++)
                    {
                        indeces_set[k] = -1;
                    }

                    for (int k = 0; k < rooms.Length; k++)
                    {
                        if (((combinations[i] >> k) & 1) > 0)
                        {
                            indeces_set[k] = k;
                        }
                    }

                    float cur_val = fitness(rooms, indeces_set, count);

                    if (cur_val <= 1)
                    {
                        if (cur_val > max_val)
                        {
                            max_val = cur_val;
                            copy(indeces_set, best_indexes, rooms.Length);
                        }
                        else if (cur_val == max_val)
                        {
                            // Within one size every subset has the same room count, and the search
                            // ends after the first size that fits, so a tie is settled by dist.
                            // Example: positions 1 and 2 (dist 0) beat positions 0 and 3 (dist 2)
                            // at equal capacity.
                            int cur_numroom = numroom(indeces_set), best_numroom = numroom(best_indexes);

                            if (cur_numroom < best_numroom)
                            {
                                max_val = cur_val;
                                copy(indeces_set, best_indexes, rooms.Length);
                            }
                            else if (cur_numroom == best_numroom)
                            {
                                int cur_dist = dist(indeces_set), best_dist = dist(best_indexes);

                                if (cur_dist < best_dist)
                                {
                                    copy(indeces_set, best_indexes, rooms.Length);
                                }
                            }
                        }
                    }
                }

                // Stops at the smallest room count that can seat everyone, so fewer rooms wins
                // over a tighter fit. Rooms 50, 20, 25 with count 45 yield the 50 alone (0.9), and
                // 20 + 25 (exactly 1.0) is never tried.
                if (max_val > 0 && max_val <= 1)
                {
                    break;
                }
            }

            return best_indexes;
        }

        /// <summary>
        /// Seats each exam's head count in its examRooms list in order, taking as much free
        /// capacity from each room as needed; earlier exams fill first. Returns the seats used per
        /// room and does not report leftover students. Example: rooms 30 and 20; an exam of 40 over
        /// rooms 0 and 1 fills 30 and 10; a second exam of 15 over room 1 adds 10, giving 30 and 20
        /// with 5 unseated.
        /// </summary>
        int[] CalculateDistribution(int[] allRooms, int[] allExams, int[][] examRooms)
        {
            // room is filled with exam number now
            // max is room's maximum capacity
            int[] allRoomsFilled = new int[allRooms.Length];
            int[] allExamsMax;

            for (int i = 0; i < allRoomsFilled.Length; i++)
            {
                allRoomsFilled[i] = 0;
            }

            allExamsMax = new int[allExams.Length];
            for (int i = 0; i < allExamsMax.Length; i++)
            {
                allExamsMax[i] = allExams[i];
            }

            for (int i = 0; i < allExams.Length; i++)
            {
                for (int j = 0; j < examRooms[i].Length; j++)
                {
                    if (allExamsMax[i] > 0)
                    {
                        int roomIndex = examRooms[i][j];
                        int foundNotExam = allRooms[roomIndex] - allRoomsFilled[roomIndex];

                        if (foundNotExam > 0)
                        {
                            if (allExamsMax[i] > 0)
                            {
                                if (foundNotExam >= allExamsMax[i])
                                {
                                    allRoomsFilled[roomIndex] += allExamsMax[i];
                                    allExamsMax[i] = 0;
                                }
                                else
                                {
                                    allRoomsFilled[roomIndex] += foundNotExam;
                                    allExamsMax[i] -= foundNotExam;
                                }
                            }
                        }
                    }
                }
            }

            return allRoomsFilled;
        }

    }
}
