using System;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 说明：描   述： 二进制权限算法
    /// </summary>
    public static class BinCompetenceUtil
    {
        /// <summary>
        /// 说明：方法 名称：CompetenceContains
        /// 参数： <CompetenceSet>权限集</CompetenceSet>
        /// 参数： <Competence>权限</Competence>
        /// 返回值：Bool：true ：有此权限 ； false：无此权限
        /// </summary>
        /// <param name="CompetenceSet"></param>
        /// <param name="Competence"></param>
        /// <returns></returns>
        public static bool CompetenceContains<T>(Enum CompetenceSet, T Competence)
        {
            try
            {
                long srcSet = Convert.ToInt64(CompetenceSet);
                long dstSet = Convert.ToInt64(Competence);
                return ((srcSet & dstSet) == dstSet);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 说明：方法 名称：CompetenceEquals
        /// 参数： <CompetenceSet>权限集</CompetenceSet>
        /// 参数： <Competence>权限</Competence>
        /// 返回值：Bool：
        /// true ：权限与权限集相匹配 ； false：权限与权限集不匹配
        /// </summary>
        /// <param name="CompetenceSet"></param>
        /// <param name="Competence"></param>
        /// <returns></returns>
        public static bool CompetenceEquals<T>(Enum CompetenceSet, T Competence)
        {
            try
            {
                long srcSet = Convert.ToInt64(CompetenceSet);
                long dstSet = Convert.ToInt64(Competence);
                return srcSet == dstSet;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 说明：方法 名称：AddCompetence
        /// 参数： <CompetenceSet>权限集</CompetenceSet>
        /// 参数： <Competence>权限</Competence>
        /// 返回值：T：添加权限后的权限集；失败时返回原权限
        /// </summary>
        /// <param name="CompetenceSet"></param>
        /// <param name="Competence"></param>
        /// <returns></returns>
        public static T AddCompetence<T>(Enum CompetenceSet, T Competence)
        {
            try
            {
                long srcSet = Convert.ToInt64(CompetenceSet);
                long dstSet = Convert.ToInt64(Competence);
                Competence = typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), srcSet | dstSet) : (T)Convert.ChangeType(srcSet | dstSet, typeof(T));
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Competence;
        }

        /// <summary>
        /// 说明：方法 名称：RemoveCompetence
        /// 参数： <CompetenceSet>权限集</CompetenceSet>
        /// 参数： <Competence>权限</Competence>
        /// 返回值：T：移除权限后的权限集；失败时返回原权限
        /// </summary>
        /// <param name="CompetenceSet"></param>
        /// <param name="Competence"></param>
        /// <returns></returns>
        public static T RemoveCompetence<T>(Enum CompetenceSet, T Competence)
        {
            try
            {
                long srcSet = Convert.ToInt64(CompetenceSet);
                long dstSet = Convert.ToInt64(Competence);
                Competence = typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), srcSet & ~dstSet) : (T)Convert.ChangeType(srcSet & ~dstSet, typeof(T));
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Competence;
        }
    }
}
