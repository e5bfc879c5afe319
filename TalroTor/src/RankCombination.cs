/*
 * Builds every m-element combination of an int array by stepping a 0/1 selection mask, stores each
 * as a new array, and can print the list to the console one combination per line. The mask starts
 * with its first m slots set and stops once all ones sit in the last m slots.
 */
using System;
using System.Collections.Generic;

namespace TalroTor
{
    /// <summary>
    /// 排列组合算法类
    /// </summary>
    class RankCombination
    {
        public void printAnyThree()
        {
            // Prints all 20 three-element picks of 1 to 6.
            int[] a = { 1, 2, 3, 4, 5, 6 };
            print(combine(a, 3));
        }

        /// <summary>
        /// 从一个数组中提取处任意m个元素。
        /// </summary>
        /// <param name="a">待组合数组</param>
        /// <param name="m">要取出的元素个数</param>
        /// <returns>所有组合的序列</returns>
        public List<int[]> combine(int[] a, int m)
        {
            int n = a.GetLength(0);
            // Asking for more items than the array holds throws at once.
            if (m > n)
            {
                throw new Exception("错误！数组a中只有" + n + "个元素。" + m + "大于" + n + "!!!");
            }
            List<int[]> listArr = new List<int[]>();
            int[] b = new int[n]; //标记a中每个数是否被选中，第一次进行初始化
            for (int i = 0; i < n; i++)
            {
                b[i] = 0;
            }
            for (int i = 0; i < m; i++)
            {
                b[i] = 1;
            }
            //执行第一次的组合排列，以后根据算法再生成。
            bool hasNext = true;
            bool onesAtEnd = false;
            int switchIndex = 0;
            int onesBefore = 0;
            do
            {
                onesBefore = 0;
                switchIndex = 0;
                onesAtEnd = true;
                listArr.Add(print(b, a, m)); //输出当前的排列
                //下面进行分析排列后的结果
                for (int i = 0; i < n - 1; i++)
                { //找到第一个 “1 0”交换之的位置
                    // Swapping the leftmost "1 0" pair moves one chosen slot right, then the ones
                    // left of it are packed to the front; for four elements and m = 2 the masks
                    // run 1100, 1010, 0110, 1001, 0101, 0011.
                    if ((b[i] == 1) && (b[i + 1] == 0))
                    {
                        b[i] = 0;
                        b[i + 1] = 1;
                        switchIndex = i; //记住交换的位置下标
                        break;
                    }
                }
                //实现只改变前面i位
                for (int i = 0; i < switchIndex; i++)
                {
                    // Only ones before the swap point are counted and repacked, so the mask keeps
                    // exactly m ones.
                    if (b[i] == 1)
                    {
                        onesBefore++;
                    }
                }
                //分别把b[0]--->b[switch-1]设置为1和0
                for (int i = 0; i < switchIndex; i++)
                {
                    if (i < onesBefore)
                    {
                        b[i] = 1;
                    }
                    else
                    {
                        b[i] = 0;
                    }
                }
                //判断最后m位是否全部为1，全部为1，循环结束
                for (int i = n - m; i < n; i++)
                { //判断从n-m位到n位是否全部为1
                    if (b[i] == 0)
                    { //有一位为0，则循环继续。
                        onesAtEnd = false; //继续寻找“1 0”
                        break;
                    }
                }
                if (onesAtEnd == false)
                {
                    hasNext = true;
                }
                else
                {
                    hasNext = false;
                }
            } while (hasNext);
            // Each mask is stored before it is advanced, so the final one is still unstored here;
            // when m equals the length, that mask was the first and was already stored.
            if (a.Length != m)
            {
                listArr.Add(print(b, a, m));
            }
            return listArr;
        }

        /// <summary>
        /// 输出排列结果
        /// </summary>
        /// <param name="b">01数组</param>
        /// <param name="a">待排序数组</param>
        /// <param name="m">要取出几个数的组合</param>
        /// <returns>返回组合的序列</returns>
        private int[] print(int[] b, int[] a, int m)
        {
            // Each 1 in b copies the matching element of a in index order, filling exactly m
            // slots; a fresh array per call keeps stored combinations unchanged as the mask moves
            // on.
            int[] result = new int[m];
            int n = 0;
            for (int i = 0; i < b.GetLength(0); i++)
            {
                if (b[i] == 1)
                {
                    result[n] = a[i];
                    n++;
                }
            }
            return result;
        }

        private void print(List<int[]> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                int[] tempV = l[i];
                for (int j = 0; j < tempV.GetLength(0); j++)
                {
                    Console.Write(tempV[j] + "\t");
                }
                Console.WriteLine();
            }
        }
    }
}
