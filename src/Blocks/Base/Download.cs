using System.Collections.Generic;

using System.IO;

namespace Migrant.Blocks.Base
{
	/// <summary>
	/// 下端下载
	/// </summary>
	/// <typeparam name="ParametersBitsT">上位机位流实体类型</typeparam>
	/// <typeparam name="ParametersTextT">上位机文本实体类型</typeparam>
	/// <typeparam name="ReturnValueTextT">下端返回文本实体类型</typeparam>
	/// <typeparam name="ReturnValueTextItemT">下端返回文本明细项目实体类型</typeparam>
	/// <typeparam name="ReturnValueBitsT">下端返回值为位流实体类型</typeparam>
	/// <typeparam name="ReturnValueBitsItemT">下端返回位流明细项目实体类型</typeparam>
	public abstract class Download<ParametersBitsT, ParametersTextT, ReturnValueTextT, ReturnValueTextItemT, ReturnValueBitsT, ReturnValueBitsItemT> : Command<ParametersBitsT, ParametersTextT, ReturnValueBitsT>
		where ParametersTextT : class, new()
		where ReturnValueTextT : class, new()
		where ReturnValueTextItemT : class, new()
		where ReturnValueBitsT : class
	{
		/// <summary>
		/// 返回结果
		/// </summary>
		/// <param name="resultHeader"></param>
		/// <param name="items"></param>
		/// <returns></returns>
		protected abstract ReturnValueBitsT ReturnResult(ReturnValueTextT resultHeader, ReturnValueBitsItemT[] items);

		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="item">下位机返回的格式文件的项结果</param>
		/// <returns>返回位流项</returns>
		protected abstract ReturnValueBitsItemT Convert(ReturnValueTextItemT item);



		/// <summary>
		/// 返回完整接受的结果
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected override ReturnValueBitsT GetResult(TextReader reader)
		{
			// The header is read first because the items follow it on the same reader; reading
			// items first would consume the header as an item.
			var resultHeader = Parser<ReturnValueTextT>.Free.ReadFirst(reader);
			var list = new List<ReturnValueBitsItemT>();
			// Items are read until the reader is exhausted, so a reply with only a header yields
			// an empty list.
			foreach (var readItem in Parser<ReturnValueTextItemT>.Free.ReadAll(reader))
			{
				list.Add(Convert(readItem));
			}
			// Items keep the order in which they were read; an empty reply still passes a
			// zero-length array, not null.
			return ReturnResult(resultHeader, list.ToArray());
		}
	}
}
