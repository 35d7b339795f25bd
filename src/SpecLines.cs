using System;

using System.Collections.Generic;

using System.Globalization;

using System.IO;

namespace SpectrumStudioMDI
{
	public class SpecLines
	{
		public struct LineRecord
		{
			public string MoleculeName;
			public int Ionization;
			public string Wavelength;
			public int Strength;

			public LineRecord(string MoleculeNameIn, int IonizationIn, string WavelengthIn, int StrengthIn)
			{
				MoleculeName = MoleculeNameIn;
				Ionization = IonizationIn;
				Wavelength = WavelengthIn;
				Strength = StrengthIn;
			}
		}
		private string _LinesDir;
		public Dictionary<string, bool> MoleculeDict = new Dictionary<string, bool>();

		// когда будут обновления, LinesDict сначала очищается полностью!!
		// ключ - целая часть wavelength, значение - отсортированный список записей с данной целой частью
		private Dictionary<int, SortedList<double, LineRecord>> LinesDict = new Dictionary<int, SortedList<double, LineRecord>>();

		private int _MinLineStrength = 0;
		private int _MaxIonization = 0;
		private int[] _DispIon = new int[8];
		// Молекулы записаны в файлах формата XXX.lines.csv, XXX - имя молекулы, берется в имя
		// Далее идут строки записей, которые разделены символом ','
		
		// мы берем только первые 3 значения: wavelength, ionization и intensity
		// если интенсивность не меньше минимальной и ионизация не больше максимальной, запись добавляется в словарь, номер записи = длина волны
		// если запись с данным номером уже есть, то к нему добавляется очень маленькое значение
		public void SetUsed(string MoleculeName, bool Used)
		{
			if (MoleculeDict.ContainsKey(MoleculeName)) {
				MoleculeDict[MoleculeName] = Used;
			}
		}

		public int MinLineStrength {
			get { return _MinLineStrength; }
			set { _MinLineStrength = value; }
		}

		public int MaxIonization {
			get { return _MaxIonization; }
			set { _MaxIonization = value; }
		}

		public int[] DispIon {
			get { return _DispIon; }
			set {
				// Arrays of any other length are ignored; the internal array is copied into, never
				// replaced.
				if (value.Length == 8) {
					for (int i = 0; i < 8; i++) {
						_DispIon[i] = value[i];
					}
				}
			}
		}

		public SpecLines(string RootDir)
		{
			_LinesDir = RootDir + "\\Lines\\";
			// список файлов с данными
			if (System.IO.Directory.Exists(_LinesDir)) {
				string[] fileList = System.IO.Directory.GetFiles(_LinesDir);
				string moleculeName;
				foreach (string filenameWithPath in fileList) {
					if (filenameWithPath.ToLower().EndsWith(".lines.csv")) {
						moleculeName = System.IO.Path.GetFileName(filenameWithPath);
						moleculeName = moleculeName.Substring(0, moleculeName.ToLower().IndexOf(".lines.csv"));
						// Add throws if two file names give the same prefix, e.g. differing only
						// in extension case.
						MoleculeDict.Add(moleculeName, false);
					}
				}
			}
		}

		public void UpdateLines()
		{
			string[] RomeNumber = new string[] {
				" I",
				" II",
				" III",
				" IV",
				" V",
				" VI",
				" VII",
				" VIII",
				" IX",
				" X"
			};
			string record;
			string[] recordData;
			double lambda;
			int lineStrength;
			int ionStage;
			// Cleared first so deselected species and changed limits take effect on every rebuild.
			LinesDict.Clear();

			foreach (KeyValuePair<string, bool> kvp in MoleculeDict) {
				if (kvp.Value) {
					if (File.Exists(_LinesDir + kvp.Key + ".lines.csv")) {
						// чтение и обработка файла
						try {
							using (StreamReader sr = new StreamReader(_LinesDir + kvp.Key + ".lines.csv")) {
								while ((record = sr.ReadLine()) != null) {
									recordData = record.Split(new char[] { ',' });
									if (recordData.Length >= 3) {
										// A field that fails to parse becomes 0, so such rows pass
										// the strength filter only when MinLineStrength is 0 or
										// less.
										int.TryParse(recordData[2], out lineStrength);
										int.TryParse(recordData[1], out ionStage);
										if ((lineStrength >= MinLineStrength) && (ionStage <= MaxIonization) && (ionStage >= 0) && (ionStage < RomeNumber.Length)) {
											// Invariant culture keeps '.' as the decimal separator
											// regardless of the system locale.
											double.TryParse(recordData[0], NumberStyles.Any, CultureInfo.InvariantCulture, out lambda);
											// Bucket key is the truncated wavelength, e.g. 589.59
											// goes to bucket 589, so GetLines can scan only
											// buckets between floor(Low) and ceiling(High).
											int intPart = (int)Math.Truncate(lambda);
											if (!LinesDict.ContainsKey(intPart)) {
												SortedList<double, LineRecord> newSortedList = new SortedList<double, LineRecord>();
												LinesDict.Add(intPart, newSortedList);
											}
											// Identical wavelengths are nudged upward until
											// unique, since SortedList rejects duplicate keys; the
											// record still keeps the original text in Wavelength.
											while (LinesDict[intPart].ContainsKey(lambda)) {
												lambda = lambda + 0.00000001;
											}
											// ionStage indexes the ten-entry suffix table; rows
											// outside 0..9 are skipped by the test above.
											LinesDict[intPart].Add(lambda, new LineRecord(kvp.Key + RomeNumber[ionStage], ionStage, recordData[0], lineStrength));
										}
									}
								}
							}
						} catch (Exception) {
							// просто пропускаем ошибку
						}
					}
				}
			}
		}

		// функция получения всех линий, подходящее по всходным параметрам
		// Low - минимальная длина волны
		// High - максимальная длина волны
		public Dictionary<int, LineRecord> GetLines(double Low, double High)
		{
			Dictionary<int, LineRecord> ResDict = new Dictionary<int, LineRecord>();
			double tmpLambda;
			int resNum;
			// 1. Перебираем все кэшированные линии
			if (Low < High) {
				resNum = 0;
				// Upper bound is exclusive, e.g. Low 500.2 and High 502.7 scan buckets 500, 501
				// and 502.
				for (int i = (int)Math.Floor(Low); i < (int)Math.Ceiling(High); i++) {
					if (LinesDict.ContainsKey(i)) {
						for (int j = 0; j < LinesDict[i].Count; j++) {
							// Filtering uses the stored text rather than the nudged key, so both
							// bounds are exclusive on the file's value.
							double.TryParse(LinesDict[i].Values[j].Wavelength, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpLambda);
							if ((tmpLambda < High) && (tmpLambda > Low)) {
								// Result keys are consecutive from 0, in ascending wavelength
								// order.
								ResDict.Add(resNum, LinesDict[i].Values[j]);
								resNum += 1;
							}
						}
					}
				}
			}
			return ResDict;
		}
	}
}
