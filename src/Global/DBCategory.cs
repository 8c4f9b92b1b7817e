/*
 * Names the six data-source kinds that a database connection may target.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using NLog;
using ILogger = NLog.ILogger;

namespace VelnoTix.Global
{
    // 定义连接的数据库类型
    public enum DBCategory
    {
        /// <summary>
        /// Members are implicitly numbered from 0 in declaration order.
        /// </summary>
        SQL,
        Access,
        Excel,
        File,
        ORACLE,
        MySql
    }
}
