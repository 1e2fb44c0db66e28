(function () {
    var table = document.getElementById('MonthlyTable');
    var list = abp.table(table, {
        url: '/api/app/gbjl-report/monthly',
        filterForm: '#MonthlyFilterForm',
        columns: [
            'date',
            'memberCount',
            'recordCount',
            'totalSeconds'
        ]
    });
})();
